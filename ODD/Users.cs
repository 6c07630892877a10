using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ODD.ODDWinService;
using DalnoVo.Utils;

namespace ODD
{
    /// <summary>
    /// 与用户相关的操作类
    /// </summary>
    class Users
    {
        /// <summary>
        /// One shared service proxy; every static method below sends its call through it.
        /// </summary>
        static readonly ODDWin Service = new ODDWin();
        private static bool _isUpdate = false;

        /// <summary>
        /// 用户密码是否发生了更新
        /// </summary>
        public static bool IsUpdate
        {
            get { return _isUpdate; }
            set { _isUpdate = value; }
        }

        /// <summary>
        /// 根据本地Mac地址查询与当前用户相关性有，且MAC是本地的Mac地址
        /// </summary>
        /// <returns></returns>
        public static DataTable GetUserIsThisMACById()
        {
            // Ticket, user id and MAC are read from ConfigInfo, so login must have filled them
            // before any of these calls.
            return Service.GetUserIsThisMACById(ConfigInfo.Ticket, ConfigInfo.UserId, ConfigInfo.Mac);
        }

        /// <summary>
        /// 根据用户ID获取用户管理的所有会话室
        /// </summary>
        /// <returns></returns>
        public static DataTable UserGetMuilt(int WebId)
        {
            // Differs from UserGetUserId only in what it passes: the current user's id, the given
            // web id and true, where that one passes any user id, 0 and false.
            return Service.UserGet(ConfigInfo.Ticket, ConfigInfo.UserId, WebId, true);
        }

        /// <summary>
        /// TCP获取用户信息
        /// </summary>
        /// <param name="UserId">用户ID</param>
        /// <returns></returns>
        public static DataTable UserGetUserId(int UserId)
        {
            return Service.UserGet(ConfigInfo.Ticket, UserId, 0, false);
        }

        /// <summary>
        /// 创建用户
        /// </summary>
        /// <param name="userName">用户登录名</param>
        /// <param name="password">密码</param>
        /// <param name="nickName">昵称</param>
        /// <param name="isReading">是否启用密码</param>
        /// <param name="isEnable">是否可用</param>
        /// <returns>0:成功 -1:失败 1:UserName已经存在</returns>
        public static int UserCreate(string userName, string password, string nickName,
            bool isReading, bool isEnable)
        {
            return Service.UserCreate(ConfigInfo.Ticket, userName, password, nickName,
                ConfigInfo.UserId, isReading, isEnable, false);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <param name="setValue">要修改的值</param>
        /// <param name="userName">用户昵称(只在个性签名的    时候用到)</param>
        /// <param name="setType">要修改的类型 1修改昵称 2修改个性签名 3修改可观看状态)</param>
        /// <returns></returns>
        public static int UserUpdate(int UserId, string SetValue, string UserName, bool IsReading, bool IsEnable, int SetType)
        {
            // Forwards with empty strings for MAC, IP and host name.
            return UserUpdate(UserId, "", "", "", SetValue, UserName, IsReading, IsEnable, SetType);
        }
        /// <summary>
        /// 编辑用户信息(UserId,MAC,SetValue 为必填项)
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="MAC"></param>
        /// <param name="IP"></param>
        /// <param name="HostName"></param>
        /// <param name="SetValue"></param>
        /// <param name="UserName"></param>
        /// <param name="IsReading"></param>
        /// <param name="IsEnable"></param>
        /// <param name="SetType"></param>
        /// <returns></returns>
        public static int UserUpdate(int UserId, string MAC,string IP,string HostName,string SetValue, string UserName, bool IsReading, bool IsEnable, int SetType)
        {
            // The service takes its arguments in a different order from this method: IsEnable
            // before IsReading, and UserName before SetValue. Keep this mapping when editing
            // either side.
            return Service.UserUpdate(ConfigInfo.Ticket, UserId, MAC, IP, HostName, IsEnable, IsReading, UserName, SetValue, SetType);
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns></returns>
        public static int UserDelete(int UserId)
        {
            return Service.UserDelete(ConfigInfo.Ticket, UserId);
        }

        /// <summary>
        /// 删除用户和会话室的关联关系
        /// </summary>
        /// <param name="userWebId">会话室Id</param>
        /// <param name="userId">用户Id</param>
        /// <returns>0:成功 -1:失败</returns>
        public static int UserWebDelete(int UserId, int WebId)
        {
            return Service.UserWebDelete(ConfigInfo.Ticket, UserId, WebId);
        }

        /// <summary>
        /// 验证密码格式
        /// </summary>
        /// <param name="tbx1"></param>
        /// <param name="tbx2"></param>
        /// <returns></returns>
        public static int PasswordValidate(TextBox tbx1, TextBox tbx2)
        {
            // Returns 0 when valid, 1 when empty and 2 when the two entries differ. Text of only
            // spaces counts as empty because it is trimmed first. On any failure both boxes are
            // cleared and focus returns to the first one.
            if (tbx1.Text.Trim() == "")
            {
                MessageShow.ShowMessage("输入的密码不可为空");
                tbx1.Text = "";
                tbx2.Text = "";
                tbx1.Focus();
                return 1;
            }

            // Compares trimmed text, so " abc" and "abc " count as the same password.
            if (tbx1.Text.Trim() != tbx2.Text.Trim())
            {
                MessageShow.ShowMessage("输入的两次密码不同，请重新输入");
                tbx1.Text = "";
                tbx2.Text = "";
                tbx1.Focus();
                return 2;
            }

            return 0;
        }

        /// <summary>
        /// 用户注销
        /// </summary>
        /// <param name="userId">用户Id</param>
        public static void UserLogOut()
        {
            Service.UserLogOut(ConfigInfo.Ticket, ConfigInfo.UserId);
        }

        /// <summary>
        /// 向访客发出 会话室访问邀请
        /// </summary>
        /// <param name="visitorId">访客Id</param>
        /// <param name="webId">会话室Id</param>
        /// <param name="message">邀请信息内容</param>
        public static void UserInviteVisitor(int visitorId, int webId, string message, int inviteType)
        {
            Service.UserInviteVisitor(ConfigInfo.Ticket, visitorId, webId, ConfigInfo.UserId, ConfigInfo.Mac, message,
                                      inviteType);
        }

        /// <summary>
        /// 根据用户ID(管理员模式)获取该用户以下的所有会话室信息
        /// 如果传入用户Id是-1,则获取所有用户管理的网站
        /// </summary>
        /// <returns></returns>
        public static IList<WebInfo> UserGetWebByAdmin(int userId)
        {
            return Service.UserGetWebByAdmin(ConfigInfo.Ticket, userId);
        }

        /// <summary>
        /// 根据用户ID获取会话室列表
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static IList<WebInfo> UserWebGetByUserId(int userId)
        {
            return Service.UserWebGetByUserId(ConfigInfo.Ticket, userId);
        }

        /// <summary>
        /// 根据当前选定的用户ID获取会话室列表
        /// </summary>
        /// <returns></returns>
        public static IList<WebInfo> UserWebGetByUserId()
        {
            return Service.UserWebGetByUserId(ConfigInfo.Ticket, ConfigInfo.UserId);
        }

        /// <summary>
        /// 获取已存在的和用户无关联的会话室
        /// </summary>
        /// <returns></returns>
        public static IList<WebInfo> UserWebGetByAll()
        {
            return Service.UserWebGetByAll(ConfigInfo.Ticket, ConfigInfo.UserId);
        }

        /// <summary>
        /// 获取已存在的和用户无关联的会话室
        /// </summary>
        /// <returns></returns>
        public static IList<WebInfo> UserWebGetByAll(int userid)
        {
            return Service.UserWebGetByAll(ConfigInfo.Ticket, userid);
        }

        /// <summary>
        /// 构建用户与会话室的关联关系
        /// </summary>
        /// <param name="webId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static int UserWebCreate(int webId, int userId)
        {
            return Service.UserWebCreate(ConfigInfo.Ticket, webId, userId);
        }

        /// <summary>
        /// 根据用户ID获取用户信息
        /// </summary>
        /// <param name="isInit">是否要获取用户下的访客信息 true获取访客信息 false获取用户信息</param>
        /// <returns></returns>
        public static DataTable GetUserById(bool isInit)
        {
            int internetState;
            // The service also reports internetState, but this method drops it.
            return Service.GetUserById(ConfigInfo.Ticket, ConfigInfo.UserId, ConfigInfo.Mac, isInit, out internetState);
        }

        /// <summary>
        /// 通过从数据库中获取指定用户昵称组中的所有用户
        /// </summary>
        /// <param name="isInit"></param>
        /// <returns></returns>
        public static DataTable GetUserGroupById(bool isInit)
        {
            return Service.GetUserGroupById(ConfigInfo.Ticket, ConfigInfo.UserId, ConfigInfo.Mac, isInit);
        }

        /// <summary>
        /// 用户登录,获取票据
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <param name="loginState">登录状态 -1 离线 1在线</param>
        /// <param name="MAC">本机的mac地址</param>
        /// <param name="IP">本机的IP地址</param>
        /// <param name="HostName">本机的计算机名称</param>
        /// <param name="LogType">登录类型(0商务2.0登录 1 商务3.0登录 2ODDLine登录)</param>
        /// <param name="ticket">如果用户登录状态为在线，获取该用户的票据</param>
        /// <returns>用户状态</returns>
        public static int UserLogin(int userId, int loginState, string MAC, string IP, string HostName, int LogType, ref string ticket)
        {
            // ticket is ref here but is passed to the service as out, so whatever value comes in
            // is always overwritten.
            return Service.UserLogin(userId, loginState, MAC, IP, HostName, LogType, out ticket);
        }

        /// <summary>
        /// 验证用户是否合法
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <param name="pwd">密码</param>
        /// <param name="loginType"></param>
        /// <param name="result">0 密码不正确 1登录成功 3 ID或密码错误 4账号无效 5网络不通畅</param>
        /// <returns></returns>
        public static UserInfo LoginYZhanDdUserValidate(string loginName, string pwd, out int result)
        {
            return Service.LoginYZhanDdUserValidate(loginName, pwd, out result);
        }

        /// <summary>
        /// 昵称设置
        /// </summary>
        /// <param name="nickName"></param>
        public static void NickNameSet(string nickName)
        {
            UserUpdateOther(nickName, 1);
        }

        /// <summary>
        /// 个性签名设置
        /// </summary>
        /// <param name="personalExplain"></param>
        public static void PersonalExplainSet(string personalExplain)
        {
            UserUpdateOther(personalExplain, 2);
        }

        /// <summary>
        /// 修改用户配置
        /// </summary>
        /// <param name="setValue">修改后的值</param>
        /// <param name="setType">1:修改昵称 2:修改个性签名 4:声音可否接受</param>
        public static void UserUpdateOther(string setValue, int setType)
        {
            // The service takes the user id as a string.
            Service.UserUpdateOther(ConfigInfo.Ticket, ConfigInfo.UserId.ToString(), setValue, setType);
        }

        /// <summary>
        /// 设置用户样式编号 ODDSkin 1-8
        /// </summary>
        /// <param name="styleId"></param>
        public static void UserUpdateOther(int StyleId)
        {
            // The server is updated first. Local state changes only after this call returns
            // without throwing.
            UserUpdateOther(StyleId.ToString(), 7); //修改用户样式

            // Must be set before SkinsNameSet, which writes ConfigInfo.SkinsName into the file.
            // For example, StyleId 3 gives "ODDSkin3".
            ConfigInfo.SkinsName = "ODDSkin" + StyleId;
            ConfigInfo.IsUpdate = true;
            SkinsNameSet(Globals.AppPath + "/XmlFiles/ODDConfig.xml");
        }

        /// <summary>
        /// 将用户的windows样式编号存储到本地xml中
        /// </summary>
        /// <param name="XmlPath">xml路径</param>
        public static void SkinsNameSet(string XmlPath)
        {
            XmlDocument xDoc = XmlProvider.GetInstance().XmlDocIni(XmlPath, true);
            XmlNode xnRoot = null;
            XmlNode xnconfiguration = null;
            try
            {
                xnRoot = xDoc.SelectSingleNode("XmlRoot");
                xnconfiguration = xnRoot.SelectSingleNode("configuration");
                // Each child of configuration is cast to XmlElement. A comment or text node there
                // throws, the empty catch below swallows it, and nothing is saved. A missing root
                // or configuration node ends the same way.
                foreach (XmlElement xeSkinsName in xnconfiguration)
                {
                    if (xeSkinsName.Name == "SkinsName")
                    {
                        xeSkinsName.SetAttribute("SkinsName", ConfigInfo.SkinsName);
                        // Only the first SkinsName element is changed, and the file is saved at
                        // once before the loop stops.
                        xDoc.Save(XmlPath);
                        // Set again here as well as by the caller, so a direct call to
                        // SkinsNameSet also marks the config as changed.
                        ConfigInfo.IsUpdate = true;
                        break;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
