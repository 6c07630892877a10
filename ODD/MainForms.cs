/*
 * Dispatches the main window's menu commands and provides helpers for visitor chat windows, online
 * state and local chat records. GetMenuClick checks the tag first. A tag longer than four
 * characters that begins with HTTP opens in the browser. A tag of four characters or fewer falls
 * through to a switch on the command name, which opens forms, launches Windows tools or changes
 * the online state. The three state commands write ConfigInfo.CurrentState and then start
 * UpdateOnLineState on a new thread, which reads that value back.
 */
using System;
using System.Data;
using DalnoVo.Utils;

namespace ODD
{
    public class MainForms
    {
        /// <summary>
        /// Shared web service proxy created when the class is first used. SetClientDelete and
        /// GetUserById call through it, while UpdateOnLineState builds its own.
        /// </summary>
        public static ODD.ODDWinService.ODDWin Service = new ODD.ODDWinService.ODDWin();
        /// <summary>
        /// Tree node that the CHANGEDIALOG command acts on. It must be set, with a Name holding an
        /// integer, before that command runs; otherwise the null access or Convert.ToInt32 throws.
        /// </summary>
        public static System.Windows.Forms.TreeNode TreeNodeSelected;

        public static void GetMenuClick(string tag, string name)
        {
            // A null tag throws here. Once the tag is longer than four characters the name is
            // ignored, and a long tag that does not start with HTTP does nothing at all.
            if (tag.Length > 4)
            {
                if (tag.Substring(0, 4).ToUpper() == "HTTP")
                {
                    try
                    {
                        // Before opening, "amp;" is stripped so an escaped "&amp;" becomes "&",
                        // and the {USERNAME} and {MD5} placeholders are filled from
                        // ConfigInfo.UserName and ConfigInfo.Password. For example,
                        // "?u={USERNAME}&amp;p={MD5}" becomes "?u=<user name>&p=<password>".
                        DalnoVo.Utils.Globals.OpenIE(tag.Replace("amp;", "").Replace("{USERNAME}", ConfigInfo.UserName).Replace("{MD5}", ConfigInfo.Password));
                    }
                    catch (Exception)
                    {
                        // A failed browser launch is shown as a message instead of propagating out
                        // of the menu handler.
                        MessageShow.ShowMessage("无法响应,请检查网络或与供应商联系!");
                    }
                }
            }
            else
            {
                // The name is upper-cased, so matching ignores case. An unknown name reaches the
                // default branch and does nothing.
                switch (name.ToUpper())
                {
                    case "CHANGEDIALOG"://改变对话状态
                        // The node's Name is parsed as the id and its Text is passed as the
                        // display name.
                        new frmDialogChange(Convert.ToInt32(TreeNodeSelected.Name), TreeNodeSelected.Text).Show();
                        break;
                    case "STOPCHATTING":
                        break;
                    case "PHONECHATTING"://电话呼叫
                        MessageShow.ShowMessage("PHONECHATTING");
                        break;
                    case "FILETRANSFER":
                        MessageShow.ShowMessage("FILETRANSFER");
                        break;
                    case "CUTIMAGE":
                        MessageShow.ShowMessage("CutImage");
                        break;
                    case "ONLINE":
                        // The state must be stored before the thread starts, because
                        // UpdateOnLineState reads ConfigInfo.CurrentState instead of taking an
                        // argument. ONLINE uses 1, HIDEONLINE 3 and OFFLINE 4.
                        ConfigInfo.CurrentState = 1;
                        // The service call runs on its own thread, so the menu handler returns
                        // without waiting for the network.
                        System.Threading.Thread OnCallThr = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateOnLineState));
                        OnCallThr.Start();
                        break;
                    case "HIDEONLINE":
                        ConfigInfo.CurrentState = 3;
                        System.Threading.Thread IsHideThr = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateOnLineState));
                        IsHideThr.Start();
                        break;
                    case "OFFLINE":
                        ConfigInfo.CurrentState = 4;

                        System.Threading.Thread OffThr = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateOnLineState));
                        OffThr.Start();

                        break;
                    case "CHANGEUSER":
                        //修改用户:退出当前用户，返回登陆ods，
                        System.Windows.Forms.Application.Exit();
                        MessageShow.OpenForm(new frmLogin(false));
                        break;
                    case "EXIT":
                        System.Windows.Forms.Application.Exit();
                        break;
                    case "VIEWRECORDS":
                        new frmChatRecordsForLocal().Show();
                        break;
                    case "VIEWSERVERRECORDS":
                        new frmChatRecordsForServer().Show();
                        break;
                    case "VIEWMESSAGES":
                        new frmMessages().Show();
                        break;
                    case "DICTIONSET":
                        new frmDictionsSetting().Show();
                        break;
                    case "MULTIUSERSETTING":
                        new frmMultiUsersSetting().Show();
                        break;
                    case "CHANGEPHOTO":
                        new frmChangePhoto().Show();
                        break;
                    case "ODDWINFORMSETTING":
                        new frmWinFormSetting().Show();
                        break;
                    case "ODDWEBFORMSETTING":
                        new frmWebFormSetting().Show();
                        break;
                    case "EDITCALENDAR":
                        new frmEditCalendar().Show();
                        break;
                    case "SETTINGOFTEN":
                        new frmSettingOften().Show();
                        break;
                    case "CALCULATOR"://计算器
                        // Each tool launcher wraps Globals.ExeStart so that a launch failure shows
                        // a message rather than throwing out of the menu handler.
                        try
                        {
                            DalnoVo.Utils.Globals.ExeStart("calc.exe");
                        }
                        catch
                        {
                            MessageShow.ShowMessage("无法打开计算器");
                        }

                        break;
                    case "NOTEPAD":
                        try
                        {
                            DalnoVo.Utils.Globals.ExeStart("notepad.exe");
                        }
                        catch
                        {
                            MessageShow.ShowMessage("无法打开记事本");
                        }
                        break;
                    case "TABLET":
                        try
                        {
                            DalnoVo.Utils.Globals.ExeStart("write.exe");
                        }
                        catch
                        {
                            MessageShow.ShowMessage("无法打开写字板");
                        }
                        break;
                    case "PAINTBOARD":
                        try
                        {
                            DalnoVo.Utils.Globals.ExeStart("mspaint");
                        }
                        catch
                        {
                            MessageShow.ShowMessage("无法打开画图板");
                        }
                        break;
                    case "IE"://IE浏览器
                        try
                        {
                            // An empty address is passed, which leaves the choice of page to
                            // Globals.OpenIE.
                            DalnoVo.Utils.Globals.OpenIE("");
                        }
                        catch
                        {
                            MessageShow.ShowMessage("无法打开浏览器");
                        }
                        break;
                    case "CLEANDISK":
                        try
                        {
                            DalnoVo.Utils.Globals.ExeStart("cleanmgr");
                        }
                        catch
                        {
                            MessageShow.ShowMessage("无法打开磁盘清理器");
                        }
                        break;
                    case "TO18SHOW":
                        // Unlike the HTTP tag branch, these fixed links have no try block, so a
                        // launch failure propagates to the caller.
                        DalnoVo.Utils.Globals.OpenIE("http://www.vendor-site.example");
                        break;
                    case "COMADMINERRORREPORT":
                        DalnoVo.Utils.Globals.OpenIE("http://www.vendor-site.example/finderror_3.html");
                        break;
                    case "ODDUPDATER":
                        break;
                    case "HELPER":
                        DalnoVo.Utils.Globals.OpenIE("http://www.vendor-site.example/Help_Index_3.html");
                        break;
                    case "ABOUT":
                        new frmAbout().Show();
                        break;
                    default:
                        break;
                }

            }
        }
        //设置删除访客
        public static void SetClientDelete(int visitorId)
        {
            // Sends an empty value with setType 3 through the shared proxy.
            // ODDServices.ClientMemoUpdate makes the same call with a type chosen by the caller.
            Service.ClientMemoUpdate(ConfigInfo.Ticket, visitorId, "", 3);
        }
        /// <summary>
        /// 更新在线状态
        /// </summary>
        public static void UpdateOnLineState()
        {
            // A fresh proxy per call keeps this thread off the shared static Service. It is
            // disposed in finally whether or not the call succeeds.
            ODD.ODDWinService.ODDWin service = new ODD.ODDWinService.ODDWin();
            try
            {
                // Sends whatever ConfigInfo.CurrentState holds at this moment. A failed call is
                // dropped without any message.
                service.UserUpdateState(ConfigInfo.UserId, ConfigInfo.CurrentState);
            }
            catch
            {
            }
            finally
            {
                service.Dispose();
            }
        }
        //通过id获取用户信息
        public static DataTable GetUserById(bool isInit)
        {
            int code = 0;
            // The result code written to code is discarded; only the table reaches the caller.
            return Service.GetUserById(ConfigInfo.Ticket, ConfigInfo.UserId, ConfigInfo.Mac, isInit, out code);
        }

        //更改在线状态
        public static void UpdateVisitorOnlineState(string visitorId, string visitorName, int onlineState)
        {
            IntPtr formChatPtr = new IntPtr(0);
            // Looks for a top-level window whose title matches exactly. For example, visitorName
            // "Tom" and visitorId "42" give "与 Tom(42) 交谈中". Any difference in the name or id text
            // means no window is found and nothing changes.
            formChatPtr = DalnoVo.Utils.FindWindows.FindWindow(null, string.Format("与 {0}({1}) 交谈中", visitorName, visitorId));
            if (!formChatPtr.Equals(IntPtr.Zero))
            {
                // The window handle is turned back into the chat form so that its Icon can be
                // replaced.
                frmChatting ct = (frmChatting)(System.Windows.Forms.Control.FromHandle(formChatPtr));
                System.Drawing.Icon oldIcon = ct.Icon;
                // Only state 4 selects the offline icon; every other value shows the online icon.
                if (onlineState == 4)
                {
                    ct.Icon = new System.Drawing.Icon(DalnoVo.Utils.Globals.AppPath + "/Images/System/notifys/Offline.ico");
                }
                else
                {
                    ct.Icon = new System.Drawing.Icon(DalnoVo.Utils.Globals.AppPath + "/Images/System/notifys/Online.ico");
                }
                // The previous icon is disposed only after the form has been given the new one, so
                // the form never holds a disposed icon.
                oldIcon.Dispose();
            }
        }

        //返回是否存在VisitorIdList里
        public static bool FindVisitorIdListToVistitorId(string treeName)
        {
            bool isFind = false;
            // Linear scan using exact, case-sensitive comparison. An empty list returns false, and
            // a null list throws at the foreach.
            foreach (string vistitorId in ConfigInfo.VisitorIdList)
            {
                if (treeName == vistitorId)
                {
                    isFind = true;
                    break;
                }
            }
            return isFind;
        }

        /// <summary>
        /// 删除访客聊天记录
        /// </summary>
        public static void ChattingRecordDelete(int chatToId)
        {
            try
            {
                // The file name is the id followed by "CharRecords.xml". For example, id 42 gives
                // ".../XmlFiles/ChatRecords/42CharRecords.xml".
                string xmlPath = DalnoVo.Utils.Globals.AppPath + "/XmlFiles/ChatRecords/" + chatToId + "CharRecords.xml";
                // File.Delete raises no error when the file is absent. Any other failure, such as
                // a locked file, is absorbed by the empty catch.
                System.IO.File.Delete(xmlPath);
            }
            catch 
            {

            }
        }
    }
}
