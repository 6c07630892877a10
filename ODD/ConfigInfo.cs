/*
 * Holds the logged-in session and client settings as process-wide static properties that Chatting,
 * Login and other code read and write directly. Four setters (CurrentState, NickName,
 * PersonalExplanation and PhotoPath) store the value and then raise CurrentStateChanged. Each
 * passes an UpdateEventArgs whose UpdateType names the changed property and whose Msg carries the
 * new value as text. Every other setter only stores its value. Login.UserLogin fills several of
 * these from the server's user record after a successful login. Nothing here uses locking.
 */
using System;
using System.Collections;

namespace ODD
{
    /// <summary>
    /// All members are static, so there is one copy per process and each value stays until it is
    /// overwritten.
    /// </summary>
    public static class ConfigInfo
    {
        /// <summary>
        /// 访问者ID列表
        /// </summary>
        private static ArrayList _visitorIdList = new ArrayList();
        /// <summary>
        /// 访问者ID列表
        /// </summary>
        public static ArrayList VisitorIdList
        {
            get { return ConfigInfo._visitorIdList; }
            // The setter replaces the list object itself, so code that still holds the old
            // reference keeps seeing the old list.
            set { ConfigInfo._visitorIdList = value; }
        }        
        /// <summary>
        /// 用户编号
        /// </summary>
        private static Int32 _userId = 0;
        /// <summary>
        /// 用户编号
        /// </summary>
        public static Int32 UserId
        {
            // Stays 0 until a successful login. Chatting.SendMessage uses it as the sender id, and
            // CommonWordGet uses it when getType is 3.
            get { return ConfigInfo._userId; }
            set { ConfigInfo._userId = value; }
        }
        /// <summary>
        /// 用户名称
        /// </summary>
        private static String _userName = String.Empty;
        /// <summary>
        /// 用户名称
        /// </summary>
        public static String UserName
        {
            get { return ConfigInfo._userName; }
            set { ConfigInfo._userName = value; }
        }
        /// <summary>
        /// 用户密码
        /// </summary>
        private static String _password = String.Empty;
        /// <summary>
        /// 用户密码
        /// </summary>
        public static String Password
        {
            // Holds the password as entered. Login.UserLogin sends it for validation, and
            // LocationSaveUserInfo encrypts it with DPAPI for the current Windows user before
            // writing it to Users.xml.
            get { return ConfigInfo._password; }
            set { ConfigInfo._password = value; }
        }
        /// <summary>
        /// 聊天记录保存方式
        /// </summary>
        private static Int32 _recordSaveType = 0;
        /// <summary>
        /// 聊天记录保存方式
        /// </summary>
        public static Int32 RecordSaveType
        {
            // The value 0 makes Chatting.SaveChatRecords write per-peer XML history, and any other
            // value turns local saving off. The value is also written into the user's entry in
            // Users.xml.
            get { return ConfigInfo._recordSaveType; }
            set { ConfigInfo._recordSaveType = value; }
        }
        /// <summary>
        /// 是否顶置
        /// </summary>
        private static Boolean _isTopSide = false;
        /// <summary>
        /// 是否顶置
        /// </summary>
        public static Boolean IsTopSide
        {
            get { return ConfigInfo._isTopSide; }
            set { ConfigInfo._isTopSide = value; }
        }
        /// <summary>
        /// 自动登录
        /// </summary>
        private static Boolean _autoLogin = false;
        /// <summary>
        /// 自动登录
        /// </summary>
        public static Boolean AutoLogin
        {
            get { return ConfigInfo._autoLogin; }
            set { ConfigInfo._autoLogin = value; }
        }
        /// <summary>
        /// 设置开机自动启动
        /// </summary>
        private static Boolean _autoOpen = false;
        /// <summary>
        /// 自动启动
        /// </summary>
        public static Boolean AutoOpen
        {
            get { return ConfigInfo._autoOpen; }
            set { ConfigInfo._autoOpen = value; }
        }
        /// <summary>
        /// 是否首次登录
        /// </summary>
        private static Boolean _isFirstLogin = true;
        /// <summary>
        /// 是否首次登录
        /// </summary>
        public static Boolean IsFirstLogin
        {
            // Starts true and is set to false by a successful login.
            get { return ConfigInfo._isFirstLogin; }
            set { ConfigInfo._isFirstLogin = value; }
        }
        /// <summary>
        /// 更新
        /// </summary>
        private static Boolean _isUpdate = false;
        /// <summary>
        /// 更新
        /// </summary>
        public static Boolean IsUpdate
        {
            get { return ConfigInfo._isUpdate; }
            set { ConfigInfo._isUpdate = value; }
        }
        /// <summary>
        /// 皮肤文件名
        /// </summary>
        private static String _skinsName;
        /// <summary>
        /// 皮肤文件名
        /// </summary>
        public static String SkinsName
        {
            get { return ConfigInfo._skinsName; }
            set { ConfigInfo._skinsName = value; }
        }
        /// <summary>
        /// 聊天浮动窗口关闭
        /// </summary>
        private static Boolean _isLayerClose = false;
        /// <summary>
        /// 聊天浮动窗口关闭
        /// </summary>
        public static Boolean IsLayerClose
        {
            get { return ConfigInfo._isLayerClose; }
            set { ConfigInfo._isLayerClose = value; }
        }
        /// <summary>
        /// MAC地址
        /// </summary>
        private static String _mac;
        /// <summary>
        /// MAC地址
        /// </summary>
        public static String Mac
        {
            get { return ConfigInfo._mac; }
            set { ConfigInfo._mac = value; }
        }
        /// <summary>
        /// 读取更新信息
        /// </summary>
        private static Boolean _isReading = false;
        /// <summary>
        /// 读取更新信息
        /// </summary>
        public static Boolean IsReading
        {
            // Copied from the server's user record on login.
            get { return ConfigInfo._isReading; }
            set { ConfigInfo._isReading = value; }
        }

        /// <summary>
        /// 应用程序启动目录
        /// </summary>
        private static String _applicationPath = System.AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// 应用程序启动目录
        /// </summary>
        public static String ApplicationPath
        {
            // Defaults to the AppDomain base directory. Chatting uses it for the local face image
            // path and for reading saved history files.
            get { return ConfigInfo._applicationPath; }
            set { ConfigInfo._applicationPath = value; }
        }

        /// <summary>
        /// 是否是管理员
        /// </summary>
        private static Boolean _isAdmin = false;
        /// <summary>
        /// 是否是管理员
        /// </summary>
        public static Boolean IsAdmin
        {
            get { return ConfigInfo._isAdmin; }
            set { ConfigInfo._isAdmin = value; }
        }
        /// <summary>
        /// 票据
        /// </summary>
        private static string _ticket=""; 
        /// <summary>
        /// 票据
        /// </summary>
        public static string Ticket
        {
            // Receives the token returned by Users.UserLogin after a successful login, and is an
            // empty string before that.
            get { return ConfigInfo._ticket; }
            set { ConfigInfo._ticket = value; }
        }
        /// <summary>
        /// 当前用户在线状态
        /// </summary>
        private static Int32 _currentState = 1; 
        /// <summary>
        /// 当前用户在线状态
        /// </summary>
        public static Int32 CurrentState
        {
            // Defaults to 1. Login stores HideLogin as true in Users.xml when this is 3.
            get { return ConfigInfo._currentState; }
            set
            {
                // The value is stored before the event fires, so handlers that read CurrentState
                // see the new state. Msg carries it as decimal text, so 3 becomes "3". The event
                // fires on every set, even when the value is unchanged.
                ConfigInfo._currentState = value;
                if (CurrentStateChanged != null)
                {
                    //fire事件
                    UpdateEventArgs e = new UpdateEventArgs();
                    e.Msg = ConfigInfo._currentState.ToString();
                    e.UpdateType = UpdateEnum.State;
                    CurrentStateChanged(e);
                }
            }
        }

        /// <summary>
        /// 网络状态
        /// </summary>
        private static Boolean _isConnectedNet = true;
        /// <summary>
        /// 网络状态
        /// </summary>
        public static Boolean IsConnectedNet
        {
            get { return ConfigInfo._isConnectedNet; }
            set { ConfigInfo._isConnectedNet = value; }
        }

        /// <summary>
        /// Nick名
        /// </summary>
        private static String _nickName;
        /// <summary>
        /// Nick名
        /// </summary>
        public static String NickName
        {
            get { return ConfigInfo._nickName; }
            set
            {
                // Uses the same store-then-notify order as CurrentState, with UpdateType NickName.
                // A null name is passed on as a null Msg.
                ConfigInfo._nickName = value;
                if (CurrentStateChanged != null)
                {
                    //fire事件
                    UpdateEventArgs e = new UpdateEventArgs();
                    e.Msg = ConfigInfo._nickName;
                    e.UpdateType = UpdateEnum.NickName;
                    CurrentStateChanged(e);
                }
            }
        }

        /// <summary>
        /// 个性说明
        /// </summary>
        private static String _personalExplanation;
        /// <summary>
        /// 个性说明
        /// </summary>
        public static String PersonalExplanation
        {
            get { return ConfigInfo._personalExplanation; }
            set { 
                // Same pattern, with UpdateType PersonalExplanation and the new text (possibly
                // null) as Msg.
                ConfigInfo._personalExplanation = value;
                if (CurrentStateChanged != null)
                {
                    //fire事件
                    UpdateEventArgs e = new UpdateEventArgs();
                    e.Msg = ConfigInfo._personalExplanation;
                    e.UpdateType = UpdateEnum.PersonalExplanation;
                    CurrentStateChanged(e);
                }
            }
        }

        /// <summary>
        /// Photo路径
        /// </summary>
        private static String _photoPath;
        /// <summary>
        /// Photo路径
        /// </summary>
        public static String PhotoPath
        {
            get { return ConfigInfo._photoPath; }
            set
            {
                // Same pattern, with UpdateType Photo and the new path as Msg.
                ConfigInfo._photoPath = value;
                if (CurrentStateChanged != null)
                {
                    //fire事件
                    UpdateEventArgs e = new UpdateEventArgs();
                    e.Msg = ConfigInfo._photoPath;
                    e.UpdateType = UpdateEnum.Photo;
                    CurrentStateChanged(e);
                }
            }
        }

        /// <summary>
        /// Internal, so only this assembly can subscribe. It is raised only by the four notifying
        /// setters above, each time with a new UpdateEventArgs, and only when at least one handler
        /// is attached.
        /// </summary>
        internal static event frmMain.EventsDelegate CurrentStateChanged;

    }
    /// <summary>
    /// Payload for CurrentStateChanged: UpdateType says which property changed and Msg holds its
    /// new value as a string.
    /// </summary>
    class UpdateEventArgs:System.EventArgs
    {
        private UpdateEnum _updateEnum;
        /// <summary>
        /// 更新类型
        /// </summary>
        public UpdateEnum UpdateType
        {
            get { return _updateEnum; }
            set { _updateEnum = value; }
        }
        /// <summary>
        /// 传递内容
        /// </summary>
        private String msg;
        /// <summary>
        /// 传递内容
        /// </summary>
        public String Msg
        {
            get { return msg; }
            set { msg = value; }
        }
    }
    /// <summary>
    /// 更新类型
    /// </summary>
    enum UpdateEnum
    {
        /// <summary>
        /// Each value matches one notifying setter: State to CurrentState, NickName to NickName,
        /// PersonalExplanation to PersonalExplanation, and Photo to PhotoPath.
        /// </summary>
        State,
        NickName,
        PersonalExplanation,
        Photo
    }
}
