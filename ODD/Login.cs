/*
 * Handles sign-in and the local list of users who have logged in before. UserLogin validates the
 * ConfigInfo credentials through Users, registers the session, and turns the numeric result code
 * into a message. On success it copies the user data into ConfigInfo and calls
 * LocationSaveUserInfo. LocationSaveUserInfo replaces or appends the user's entry in
 * XmlFiles/Users.xml, with the password DPAPI-encrypted and Base64-encoded when it is remembered.
 * It also records the user name under AutoLogin in ODDConfig.xml. GetUserList reads Users.xml back
 * with the matching decryption, and GetAutoLoginName reads that AutoLogin entry.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using DalnoVo.Utils;
using System.Windows.Forms;

namespace ODD
{
    class Login
    {
        #region 获取用户表
        /// <summary>
        /// 获取用户信息列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserList()
        {
            DataTable dataTable = new DataTable();
            //创建列
            string[] coumnNameStr = new string[] { 
                "UserName,System.String", 
                "Password,System.String", 
                "RememberPassword,System.Boolean",
                "HideLogin,System.Boolean",
                "RecordSaveType,System.Int32",
                "UserLoginType,System.Int32",
                "SkinFileName,System.String"
            };
            // UserLoginType and SkinFileName get columns but are not filled below, so they stay
            // DBNull in every row.
            dataTable = XmlProvider.GetInstance().CreateDataTable(coumnNameStr);
            //获取节点集
            XmlNodeList nodeList = XmlProvider.GetInstance().XmlReadReturnNodes(Globals.AppPath + @"/XmlFiles/", "Users.xml", "Users", false);
            // nodeList may be null when the file or the node is absent, and the loop condition
            // then returns an empty table.
            for (int i = 0; nodeList != null && i < nodeList.Count; i++)
            {
                // The try is per node, so one bad entry (a missing attribute, bad Base64, or a
                // password that DPAPI cannot unprotect for this Windows user) drops only that row.
                try
                {
                    DataRow drNew = dataTable.NewRow();
                    XmlElement xe = (XmlElement)nodeList[i];
                    // Attributes are read by position, in the order LocationSaveUserInfo writes
                    // them: UserName, Password, RememberPassword, HideLogin, RecordSaveType.
                    drNew["UserName"] = xe.Attributes[0].Value;
                    // An empty Password attribute means the password was not remembered and
                    // becomes an empty string. Otherwise the value is Base64-decoded, unprotected
                    // with CurrentUser scope and no extra entropy, then UTF-8 decoded, which
                    // reverses LocationSaveUserInfo.
                    drNew["Password"] = xe.Attributes[1].Value.Length == 0 ? "" : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(xe.Attributes[1].Value), null, DataProtectionScope.CurrentUser));
                    drNew["RememberPassword"] = Convert.ToBoolean(xe.Attributes[2].Value);
                    drNew["HideLogin"] = Convert.ToBoolean(xe.Attributes[3].Value);
                    drNew["RecordSaveType"] = Convert.ToInt16(xe.Attributes[4].Value);
                    dataTable.Rows.Add(drNew);
                }
                catch 
                { }
            }
            return dataTable;
        }

        #endregion

        #region 获取自动登录用户信息
        /// <summary>
        /// 获取自动登录用户信息
        /// </summary>
        /// <returns></returns>
        public string GetAutoLoginName()
        {
            String userName = String.Empty;
            String filename = Globals.AppPath + @"/XmlFiles/ODDConfig.xml";
            XmlDocument xmldoc = XmlProvider.GetInstance().XmlDocIni(filename, true);
            XmlNode xnParent = null;
            XmlNode xn = null;

            try
            {
                // Takes the first child of XmlRoot/configuration named AutoLogin. Its Login
                // attribute sets ConfigInfo.AutoLogin as a side effect, and its UserName is
                // returned. A missing section or a non-boolean Login value leaves the empty
                // string, because the catch swallows the error.
                xnParent = xmldoc.SelectSingleNode("XmlRoot");
                xn = xnParent.SelectSingleNode("configuration");
                foreach (XmlElement xe in xn)
                {
                    if (xe.Name == "AutoLogin")
                    {
                        ConfigInfo.AutoLogin = Convert.ToBoolean(xe.GetAttribute("Login"));
                        userName = xe.GetAttribute("UserName");
                        break;
                    }
                }
            }
            catch { }
            return userName;
        }
        #endregion

        #region 用户登录

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="isSavePwd">记住密码</param>
        /// <returns>错误信息</returns>
        public String UserLogin(bool isSavePwd)
        {
            String errMessage = "";
            try
            {
                // The presence state is captured once and sent with both session calls below.
                int state = ConfigInfo.CurrentState;
                string stoken = string.Empty;
                // code starts at 1 and is overwritten by the validation call's out value.
                // Users.UserLogin replaces it only when validation returns a user with a positive
                // id.
                int code = 1;
                ODDWinService.UserInfo userInfo = Users.LoginYZhanDdUserValidate(ConfigInfo.UserName, ConfigInfo.Password, out code);
                ConfigInfo.Mac = Globals.GetMacAddress();

                if (userInfo != null && userInfo.UserId > 0)
                {
                    string computername=Globals.GetComputerName();
                    code = Users.UserLogin(userInfo.UserId, state, ConfigInfo.Mac, Globals.GetIPAddress(), computername, 1, ref stoken);
                }

                // Code 10 offers to take over a session that is active elsewhere, and on Yes the
                // login is repeated with mode 10 instead of 1. On No, code stays 10, which matches
                // none of the branches below, so the method returns an empty string rather than
                // null.
                if (code == 10)
                {
                    if (MessageShow.ShowMessageYesNo("您的用户名已在别处登录，是否现在登录并强迫其下线？", "易展叮当") == DialogResult.Yes)
                    {
                        code = Users.UserLogin(userInfo.UserId, state, ConfigInfo.Mac, Globals.GetIPAddress(), Globals.GetComputerName(), 10, ref stoken);
                    }
                }
                // Only code 0 counts as success, and only then is the return value null.
                if (code == 0)
                {
                    ConfigInfo.UserId = userInfo.UserId;
                    ConfigInfo.NickName = userInfo.NickName;
                    ConfigInfo.IsAdmin = userInfo.IsAdmin;
                    ConfigInfo.IsFirstLogin = false;
                    ConfigInfo.IsReading = userInfo.IsReading;
                    ConfigInfo.IsAdmin = userInfo.IsAdmin;
                    ConfigInfo.Ticket = stoken;
                    // These three settings are read from the config file named by
                    // SettingOften.conficXmlSrc.
                    ConfigInfo.IsTopSide = SettingOften.IsTopSideGet(SettingOften.conficXmlSrc);   //浮动窗口是否置顶
                    ConfigInfo.AutoOpen = SettingOften.ChatRoomAutoGet(SettingOften.conficXmlSrc);//开机启动
                    ConfigInfo.AutoLogin = SettingOften.AutoLogInGet(SettingOften.conficXmlSrc);  //是否自动登录
                    errMessage = null;
                    // CurrentState 3 is saved as HideLogin true.
                    LocationSaveUserInfo(isSavePwd, ConfigInfo.CurrentState == 3);
                }
                else if (code == 11)
                {
                    errMessage = "消息：\n1.您正在使用该用户\n2.如果您的用户异常退出了，请一分钟后再次登录";
                }
                else if (code == 1 || code == -1)
                {
                    // Codes 1 and -1 share the wrong-credentials message, and codes 4 and -7 share
                    // the not-enabled message.
                    errMessage = "用户名或密码错误！";
                }
                else if (code == 2)
                {
                    errMessage = "密码错误！";
                }
                else if (code == 3)
                {
                    errMessage = "未开通易展叮当！";
                }
                else if (code == 4)
                {
                    errMessage = "此用户暂未启用！";
                }
                else if (code == -7)
                {
                    errMessage = "此用户暂未启用！";
                }
            }
            catch (Exception ex)
            {
                // An exception whose message contains a specific network-termination text becomes
                // a network error message. Any other exception's message is returned as it is, so
                // a failure never returns null.
                if (ex.Message.IndexOf("由本地系统终止网络连接") >= 0)
                {
                    errMessage = "网络连接错误，请检查网络！";
                }
                else
                {
                    errMessage = ex.Message;
                }
            }
            return errMessage;
        }
        #endregion

        #region 登录时保存用户信息
        /// <summary>
        /// 登录时保存用户信息
        /// </summary>
        /// <param name="IsSavePassWord">是否保存密码</param>
        private void LocationSaveUserInfo(Boolean IsSavePassWord, Boolean isHideLogin)
        {
            int i = 0;
            // Isexist decides whether a new entry is appended after the loop.
            Boolean Isexist = false;//假设这是第一次登陆
            string loginPwd = string.Empty;
            if (IsSavePassWord)
                loginPwd = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(ConfigInfo.Password), null, DataProtectionScope.CurrentUser));
            String filename = Globals.AppPath + @"/XmlFiles/Users.xml";
            // The user table is loaded only to check whether this name already has an entry, and
            // the using block disposes it after the loop.
            using (DataTable dtUser = GetUserList())
            {
                for (; i < dtUser.Rows.Count; i++)
                {
                    // The current name, upper-cased, is compared with column 1 of each row, also
                    // upper-cased. On a match, the file entry is rewritten and the loop stops.
                    if (ConfigInfo.UserName.ToUpper() == dtUser.Rows[i][1].ToString().ToUpper())//如果登陆过
                    {
                        XmlDocument xmldoc = XmlProvider.GetInstance().XmlDocIni(filename, true);
                        XmlNode xnParent = null;
                        XmlNode xn = null;
                        try
                        {
                            xnParent = xmldoc.SelectSingleNode("XmlRoot");
                            xn = xnParent.SelectSingleNode("Users");
                            foreach (XmlElement xe in xn)
                            {
                                // Inside the file the match is exact and case-sensitive on the
                                // UserName attribute. The element is replaced whole, so its
                                // attributes are rewritten in the order GetUserList expects and
                                // SkinFileName is reset to a fixed default.
                                if (xe.GetAttribute("UserName") == ConfigInfo.UserName)
                                {
                                    XmlElement xnode = xmldoc.CreateElement("UserName");
                                    xnode.SetAttribute("UserName", ConfigInfo.UserName);//用户名
                                    xnode.SetAttribute("Password", loginPwd);//密码
                                    xnode.SetAttribute("RememberPassword", IsSavePassWord.ToString());//记住密码
                                    xnode.SetAttribute("HideLogin", isHideLogin.ToString());//工作状态
                                    xnode.SetAttribute("RecordSaveType", ConfigInfo.RecordSaveType.ToString());//记录保存方式
                                    xnode.SetAttribute("SkinFileName", "ODDSkin1.xml");
                                    xn.ReplaceChild(xnode, xe);
                                    xmldoc.Save(filename);
                                    break;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Set even when no exact-name element was found or the replace failed, so
                        // no new entry is appended in those cases.
                        Isexist = true;
                        break;
                    }
                }
            }
            if (!Isexist)//新增用户信息
            {
                XmlDocument xmldoc = XmlProvider.GetInstance().XmlDocIni(filename, true);
                XmlNode xnParent = null;
                XmlNode xn = null;
                try
                {
                    xnParent = xmldoc.SelectSingleNode("XmlRoot");
                    xn = xnParent.SelectSingleNode("Users");
                    // A missing Users element is created here and attached to XmlRoot below. When
                    // Users already exists, AppendChild moves it to the end of XmlRoot, because a
                    // node already in the tree is removed from its old position first.
                    if (xn == null)
                    {
                        xn = xmldoc.CreateElement("Users");
                    }
                    XmlElement xnode = xmldoc.CreateElement("UserName");
                    xnode.SetAttribute("UserName", ConfigInfo.UserName);//用户名
                    xnode.SetAttribute("Password", loginPwd);//密码
                    xnode.SetAttribute("RememberPassword", IsSavePassWord.ToString());//记住密码
                    xnode.SetAttribute("HideLogin", isHideLogin.ToString());//工作状态
                    xnode.SetAttribute("RecordSaveType", ConfigInfo.RecordSaveType.ToString());//记录保存方式
                    xnode.SetAttribute("SkinFileName", "ODDSkin1.xml");
                    xn.AppendChild(xnode);
                    xnParent.AppendChild(xn);
                    xmldoc.Save(filename);
                }
                catch (Exception)
                {
                }
            }
            try
            {
                // Runs in every case, after both branches. The first AutoLogin element under
                // configuration gets the current UserName, which GetAutoLoginName returns on the
                // next start. A missing file or section is swallowed by the catch.
                string systempath = Globals.AppPath + @"/XmlFiles/ODDConfig.xml";
                XmlDocument xmldoc = XmlProvider.GetInstance().XmlDocIni(systempath, true);
                XmlNode xnParent = null;
                XmlNode xn = null;
                xnParent = xmldoc.SelectSingleNode("XmlRoot");
                xn = xnParent.SelectSingleNode("configuration");
                foreach (XmlElement xe in xn)
                {
                    if (xe.Name == "AutoLogin")
                    {
                        xe.SetAttribute("UserName", ConfigInfo.UserName);
                        xmldoc.Save(systempath);
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
