/*
 * Main window of a chat client. It shows visitors in a tree grouped by state (chatting, online,
 * offline, recent, department members), builds its menu bar from service data, runs a tray icon
 * that blinks while unread chats wait, and opens chat windows. Load starts worker threads that
 * fetch data and apply every control change on the UI thread through Invoke and the private
 * delegates. CreateUserTreeNode builds the five roots, fills them and then starts an 8-second
 * timer whose ticks run GetUserTree and ChattingInUserTreeThread. ConfigInfo.VisitorIdList holds
 * visitors with unread chats: the refresh pass adds to it, the 300 ms tray timer blinks those
 * entries, and opening a chat removes them.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Timers;
using System.Web;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Reflection;
using DalnoVo.Utils;
using ODD.ODDWinService;
using System.Xml;
using System.Data.SqlClient;
using System.Data;
using System.Security.Permissions;
using System.Security.AccessControl;
using System.Security.Principal;

namespace ODD
{
    public class frmMain : Form
    {
        /// <summary>
        /// Hover popup (frmTreeLayer) currently on screen, or null. It is disposed by a node click,
        /// by the mouse leaving the tree, or when the next hover replaces it.
        /// </summary>
        private Form _frm;
        /// <summary>
        /// Created in InitTaskBarForm. Change shows the welcome bubble in it and TaskBarShow shows
        /// the new-message bubble.
        /// </summary>
        private TaskBar _taskBarForm;//用于创建第三方窗口
        /// <summary>
        /// TaskBarShow sets this to 1 so that a click on the bubble content opens the message list.
        /// With any other value, TaskBarForm_ContentClick ignores the click.
        /// </summary>
        private int _taskBarType;//系统提示类型
        /// <summary>
        /// Last leaf node clicked in the tree, set by tvMainTree_NodeMouseClick. Every tree context
        /// menu action and the delete threads read it when they run.
        /// </summary>
        private static TreeNode _treeNodeSelected;
        /// <summary>
        /// Icon for the current online state, assigned in ConfigInfo_Changed. The tray blink
        /// alternates between it and _nullIcon.
        /// </summary>
        private Icon _nodeIcon;
        /// <summary>
        /// Loaded from Null.ico on the first blink phase that needs it, then reused.
        /// </summary>
        private Icon _nullIcon;
        /// <summary>
        /// Blink phase. It is flipped once per tray timer tick after all unread visitors have been
        /// drawn.
        /// </summary>
        private bool _isIconShow;
        private NotifyIcon _nfiMainForm;//系统托盘控件
        private IContainer components;
        private MenuStrip msMainMenu;
        private GroupBox gbMain;
        private GroupBox gbTop;
        private Panel pnlTree;
        private Panel pnlleft;
        private LinkLabel lklExplain;
        private Label lblStat;
        private PictureBox pbPhoto;
        private ContextMenuStrip cmsTree;
        private ToolStripMenuItem allExpand;
        private ToolStripMenuItem allNarrow;
        private PictureBox pbIndexPage;
        private PictureBox pbChangeUser;
        private PictureBox pbViewMessage;
        private PictureBox pbMultiUserSetting;
        private ToolTip ttCommon;
        private System.Windows.Forms.Timer tmrUserTree;
        private TreeView tvMainTree;
        private System.Windows.Forms.Timer tmrNotigyIcon;
        private ImageList ilNotifyIcon;
        private ImageList ilUserTree;
        private PictureBox pbHelp;
        private PictureBox pbLoading;
        /// <summary>
        /// Guard so that only one GetUserTree thread runs at a time. The refresh tick clears it
        /// before starting a thread, and GetUserTree sets it back when it finishes or when the
        /// network is down.
        /// </summary>
        private bool _isCanRead = true;
        /// <summary>
        /// True during the first tree build. It is passed to the visitor and user queries and stops
        /// AddNode from playing the new-visitor sound. CreateUserTreeNode clears it when the build
        /// ends.
        /// </summary>
        private bool _isInit = true;
        /// <summary>
        /// A System.Timers.Timer, so Elapsed runs on a thread-pool thread rather than the UI
        /// thread. It is configured in OnlineStateKeep, toggled by the tray state menu and by
        /// network changes, and disposed in Dispose.
        /// </summary>
        readonly System.Timers.Timer OnlineStateKeepTimer = new System.Timers.Timer();
        public frmMain()
        {
            InitializeComponent();
            CreateHandle();//先建句柄：Load中启动的线程Invoke时才会回到界面线程(Mono在Load结束后才记录界面线程)
            StyleSet();
        }

        /// <summary>
        /// Sets the title and position, then shows the loading picture. It starts workers for the
        /// menu bar and the user profile, builds the bubble form and tray icon, and then starts the
        /// tree builder. Because ControlsInit runs before the tree thread and the tray timer start,
        /// _nfiMainForm and _taskBarForm already exist when they are first used.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            //设置交谈者显示名称
            Text = ConfigInfo.UserName + @" - 易展叮当";
            //设置窗体位置
            Location = new Point(SystemInformation.WorkingArea.Width - Width - 26, 28);
            // The tree stays hidden behind pbLoading until CreateUserTreeNode calls HideForm.
            ShowForm();
            Thread _threadMain = new Thread(LoadMainThreadMethod);
            _threadMain.IsBackground = true;
            _threadMain.Start();
            Thread _threadInfo = new Thread(GetUserInfoThread);
            _threadInfo.IsBackground = true;
            _threadInfo.Start();
            ControlsInit();
            Thread _threadTree = new Thread(CreateUserTreeNode);
            _threadTree.IsBackground = true;
            _threadTree.Start();
            // Each tick draws one blink phase for 300 ms, so an unread visitor's icon completes
            // one on/off cycle every 600 ms.
            tmrNotigyIcon.Enabled = true;
            tmrNotigyIcon.Interval = 300;
            tmrNotigyIcon.Tick += new EventHandler(tmrNotigyIcon_Tick);
            // This thread only configures and starts the keep-alive timer and then ends. The timer
            // keeps firing on pool threads afterwards.
            Thread threadOnlineStateKeep = new Thread(new ThreadStart(OnlineStateKeep));
            threadOnlineStateKeep.IsBackground = true;
            threadOnlineStateKeep.Start(); 
            // Both subscriptions are to static events; Dispose removes them again.
            ConfigInfo.CurrentStateChanged += ConfigInfo_Changed;
            NetworkChange.NetworkAvailabilityChanged += NetworkChange_NetworkAvailabilityChanged;
        }

        /// <summary>
        /// 保持在线状态
        /// </summary>
        private void OnlineStateKeep()
        {
            OnlineStateKeepTimer.Interval = 20 * 1000;
            OnlineStateKeepTimer.Enabled = true;
            OnlineStateKeepTimer.Elapsed += OnlineStateKeepTimer_Elapsed;
            OnlineStateKeepTimer.Start();
        }

        private void OnlineStateKeepTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Reports ConfigInfo.CurrentState to the server every 20 seconds while the timer is
            // enabled.
            MainForms.UpdateOnLineState();
        }

        /// <summary>
        /// Runs on the UI thread, called by CreateUserTreeNode after the first build, so refresh
        /// ticks begin only once the tree exists. Each call attaches another Tick handler, so it is
        /// called only once.
        /// </summary>
        private void StartUserTreeTmr()
        {
            tmrUserTree.Enabled = true;
            tmrUserTree.Interval = 8 * 1000;
            tmrUserTree.Tick += new EventHandler(tmrUserTree_Tick);
        }

        /// <summary>
        /// NetworkAvailabilityChanged is raised off the UI thread, so the handler re-posts itself
        /// with BeginInvoke and does its work on the UI thread. On loss it stops both timers, sets
        /// state 4 (offline, per ConfigInfo_Changed) and warns the user. On recovery it re-enables
        /// the timers but does not restore the previous state.
        /// </summary>
        protected void NetworkChange_NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged), sender, e);
                return;
            }
            ConfigInfo.IsConnectedNet = e.IsAvailable;
            tmrUserTree.Enabled = e.IsAvailable;
            OnlineStateKeepTimer.Enabled = e.IsAvailable;
            if (e.IsAvailable == false)
            {
                ConfigInfo.CurrentState = 4;
                MessageShow.ShowMessage("网络已断开，请检查！");
            }
        }

        /// <summary>
        /// Delegate types used with Invoke so that worker threads can run tree, menu and form
        /// updates on the UI thread.
        /// </summary>
        private delegate void AddNodeDelegate(TreeNode treeNode, TreeNode nodeChild, bool isNodeInsert);
        private delegate void ActivatNodeDelegate(TreeNode treeNode, TreeNode nodeChild, int insertIndex);
        private delegate void CreateUsersTreeDelegate(TreeNode[] treeNodes);
        private delegate void AutoRefashFrmChattingDelegate(string visitorId, string visitorName, string chatType, bool isOpen);
        private delegate void CreatorMainMenusDelegate(MenuStrip mainMenu, ToolStripItem[] menuItems);
        private delegate void CreatorMenuItemsDelegate(ToolStripMenuItem mainMenu, ToolStripItem[] menuItems);
        private delegate void DeleteUserTreeDelegate(TreeNode treeNode, string nodeName);
        internal delegate void EventsDelegate(UpdateEventArgs args);
        private delegate void GetUserOnlineInfoDelegate(System.Data.DataTable dt);

        /// <summary>
        /// Writes each root's child count into its label, for example "在线成员(3)" when Online has
        /// three children. It depends on the root order fixed in CreateUserTreeNode: Chatting,
        /// Online, Offline, ChattingRecent, Departments.
        /// </summary>
        private void CreateUserTreeParentNode()
        {
            tvMainTree.Nodes[0].Text = "聊天成员(" + tvMainTree.Nodes[0].Nodes.Count + ")";
            tvMainTree.Nodes[1].Text = "在线成员(" + tvMainTree.Nodes[1].Nodes.Count + ")";
            tvMainTree.Nodes[2].Text = "不在线成员(" + tvMainTree.Nodes[2].Nodes.Count + ")";
            tvMainTree.Nodes[3].Text = "最近聊天成员(" + tvMainTree.Nodes[3].Nodes.Count + ")";
            tvMainTree.Nodes[4].Text = "部门成员(" + tvMainTree.Nodes[4].Nodes.Count + ")";
        }

        /// <summary>
        /// 更新客户树定时处理方法
        /// </summary>
        /// <param name="sender">触发该方法的对象</param>
        /// <param name="e">EventArgs对象</param>
        private void tmrUserTree_Tick(object sender, EventArgs e)
        {
            // A slow refresh is not stacked: a new GetUserTree thread starts only after the
            // previous one has set _isCanRead back to true.
            if (_isCanRead == true)
            {
                _isCanRead = false;
                Thread _thread = new Thread(GetUserTree);
                _thread.IsBackground = true;
                _thread.Start();
            }
            // Unlike the refresh, the unread-chat scan starts on every tick.
            Thread _threadChattingTree = new Thread(ChattingInUserTreeThread);
            _threadChattingTree.IsBackground = true;
            _threadChattingTree.Start();
        }

        /// <summary>
        /// Worker for each refresh tick. It fetches chats not yet opened and walks every visitor
        /// node under every root except ChattingRecent. When a node's name equals a chat's sender
        /// id and the id is not yet in ConfigInfo.VisitorIdList, it hands the id to
        /// AddVisitorIdList. Any exception ends the pass silently, and the next tick tries again.
        /// </summary>
        private void ChattingInUserTreeThread()
        {
            try
            {
                IList<ChatInfo> chatList = ODDServices.ChatNotOpenGet();
                //设置Tree中发言人列表轮转
                foreach (TreeNode tnRoot in tvMainTree.Nodes)
                {
                    if (tnRoot.Name == "ChattingRecent") continue;
                    foreach (TreeNode tn in tnRoot.Nodes)
                    {
                        foreach (ChatInfo item in chatList)
                        {
                            // Counts how often this node's id already appears in the unread list.
                            // isIsNotExist stays true only when the count is zero.
                            bool isIsNotExist = true;
                            int insertIndex = 0;
                            foreach (string visitorId in ConfigInfo.VisitorIdList)
                            {
                                if (tn.Name == visitorId)
                                {
                                    insertIndex++;
                                    isIsNotExist = false;
                                }
                            }
                            if (tnRoot.Nodes.IndexOf(tn) > insertIndex - 1 && insertIndex > 0)
                            { 
                                if(isIsNotExist)
                                    Invoke(new ActivatNodeDelegate(ActivatNode), tnRoot, tn, insertIndex);
                            }
                            // The match is made on the string form of ChatFromId, because node
                            // names hold visitor ids as text.
                            if (tn.Name == item.ChatFromId.ToString())//判断两个ID是否相同
                            {
                                if (isIsNotExist)
                                {
                                    AddVisitorIdList(tn.Name);
                                    // Once the node is queued, the remaining chats are skipped for
                                    // this node and the scan moves to the next node.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// 添加新的访客ID
        /// </summary>
        /// <param name="treeName"></param>
        public void AddVisitorIdList(string treeName)
        {
            try
            {
                if (MainForms.FindVisitorIdListToVistitorId(treeName) == false)
                {
                    MessageShow.SoundPlayer(Globals.NewChattingSoundFileGet());
                    ConfigInfo.VisitorIdList.Add(treeName);
                    if (ConfigInfo.AutoOpen)
                    {
                        // Find with true searches every level of the tree, so the array can hold
                        // several nodes. The callee uses the first one.
                        Invoke(new CreateUsersTreeDelegate(AutoOpenOpenfrmChattingShow),
                               new object[] { tvMainTree.Nodes.Find(treeName, true) });
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens or focuses the chat for the first node found and records it under the recent list.
        /// An empty array throws before the try block; the exception returns through Invoke into
        /// AddVisitorIdList's catch.
        /// </summary>
        private void AutoOpenOpenfrmChattingShow(TreeNode[] TreeNode)
        {
            TreeNode treeNode = TreeNode[0];
            try
            {
                OpenfrmChattingShow(treeNode.Name, treeNode.Text, treeNode.ToolTipText);
                ChattingRecentSave(treeNode);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ignores imgIndex and parentName: the answer depends only on whether the visitor has an
        /// unread chat. AddTreeNode receives it as isNodeInsert, so visitors with unread chats are
        /// inserted near the top instead of appended.
        /// </summary>
        public bool NodeIsChatting(string visitorId, int imgIndex, string parentName)
        {
            return MainForms.FindVisitorIdListToVistitorId(visitorId);
        }

        /// <summary>
        ///处理计时器事件--系统托盘图标更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrNotigyIcon_Tick(object sender, EventArgs e)
        {
            try
            {
                // Iterates a snapshot, because OpenfrmChattingShow can remove entries from
                // VisitorIdList inside the loop body.
                foreach (string visitorId in ConfigInfo.VisitorIdList.ToArray())
                {
                    TreeNode treeNode = GetNodes(visitorId);
                    if (_isIconShow)
                    {
                        _nfiMainForm.Icon = _nodeIcon;
                        if (treeNode != null)
                        {
                            treeNode.Parent.ImageIndex = 6;
                            treeNode.ImageIndex = Convert.ToInt32(treeNode.ToolTipText);
                        }
                    }
                    else
                    {
                        _nfiMainForm.Icon = _nullIcon ?? (_nullIcon = new Icon(Globals.AppPath + @"/Images/System/notifys/Null.ico"));
                        if (treeNode != null)
                        {
                            treeNode.Parent.ImageIndex = 0;
                            treeNode.ImageIndex = 0;
                        }
                    }
                    // If a chat window for this visitor is already open, the call flashes it and
                    // removes the visitor from the unread list, which ends the blinking. If not,
                    // nothing changes and the blinking continues.
                    if (treeNode != null)
                        Invoke(new AutoRefashFrmChattingDelegate(OpenfrmChattingShow), treeNode.Name, treeNode.Text, treeNode.ToolTipText, false);
                }
                _isIconShow = !_isIconShow;
                // IsUpdate asks for the form style to be reapplied once. The flag is cleared so
                // later ticks skip it.
                if (ConfigInfo.IsUpdate)
                {
                    StyleSet();
                    ConfigInfo.IsUpdate = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 显示工具提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvMainTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                MessageShow.Dispose(_frm);
                if (e.Node.Name != "Chatting" && e.Node.Name != "Online" && e.Node.Name != "Offline" &&
                    e.Node.Name != "ChattingRecent" && e.Node.Name != "Departments")
                {
                    _treeNodeSelected = MainForms.TreeNodeSelected = e.Node;
                    foreach (ToolStripMenuItem mainMenu in msMainMenu.Items)
                        foreach (ToolStripItem menu in mainMenu.DropDownItems.Find("ChangeDialog", false))
                            menu.Enabled = e.Node.ToolTipText == "1";//交谈中的访客可对话转接
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///遍历各节点并找到需要的节点
        /// </summary>
        /// <param name="nodeName">节点名称</param>
        /// <returns>返回TreeNode对象</returns>
        private TreeNode GetNodes(string nodeName)
        {
            TreeNode tnodes = null;
            try
            {
                for (int i = 0; i < tvMainTree.Nodes.Count; i++)
                {
                    bool breakout = false;
                    TreeNode tn = tvMainTree.Nodes[i];
                    if (tn.Name != "ChattingRecent")
                    {
                        for (int j = 0; j < tn.Nodes.Count; j++)
                        {
                            if (tn.Nodes[j].Name == nodeName)
                            {
                                breakout = true;
                                tnodes = tn.Nodes[j];
                                break;
                            }
                        }
                    }
                    if (breakout) break;
                }
            }
            catch (Exception)
            {
            }
            return tnodes;
        }

        #region 创建主菜单

        /// <summary>
        /// 创建主菜单
        /// </summary>
        /// <param name="menuList">主菜单集合</param>
        /// <param name="mainMenu">菜单容器</param>
        public void CreateMainMenus(IList<MenuInfo> menuList, MenuStrip mainMenu)
        {
            ToolStripMenuItem menu;
            foreach (MenuInfo menuInfo in menuList)
            {
                try
                {
                    // Trimming keeps padding spaces from changing the computed depth.
                    if (menuInfo.MenuLevel.Trim().Length == 2)
                    {
                        menu = new ToolStripMenuItem();
                        menu.Name = menuInfo.MenuKey;
                        menu.Text = menuInfo.MenuName;
                        menu.ToolTipText = menuInfo.TipName;
                        // The MenuStrip belongs to the UI thread, so the new item is added there
                        // through Invoke.
                        Invoke(new CreatorMainMenusDelegate(CreatorMainMenus), new object[] { mainMenu, new ToolStripItem[] { menu } });
                    }
                    else
                    {
                        // If no top-level menu has been added yet, Items[-1] throws. The per-entry
                        // catch then skips only this entry.
                        CreateMainChiMenus(menuInfo, (ToolStripMenuItem)mainMenu.Items[mainMenu.Items.Count - 1], 2);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void CreatorMainMenus(MenuStrip mainMenu, ToolStripItem[] menuItems)
        {
            mainMenu.Items.AddRange(menuItems);
        }

        /// <summary>
        /// 创建主菜单
        /// </summary>
        /// <param name="menuInfo">菜单对象</param>
        /// <param name="mainMenu">菜单容器</param>
        /// <param name="levelCount">菜单等级</param>
        private int CreateMainChiMenus(MenuInfo menuInfo, ToolStripMenuItem mainMenu, int levelCount)
        {
            try
            {
                if (menuInfo.MenuLevel.Trim().Length > 2 * levelCount - 1)
                {
                    if (menuInfo.MenuLevel.Trim().Length <= 2 * levelCount)
                    {
                        ToolStripMenuItem menu = new ToolStripMenuItem();
                        menu.Name = menuInfo.MenuKey;

                        menu.Text = menuInfo.MenuName;
                        menu.ToolTipText = menuInfo.TipName;
                        // MenuUrl travels in Tag; MenuItem_Click passes Tag and Name to
                        // MainForms.GetMenuClick.
                        menu.Tag = menuInfo.MenuUrl;
                        // These items start disabled. tvMainTree_NodeMouseClick is the only code
                        // here that enables ChangeDialog, and only for chatting visitors.
                        if (menu.Name == "ChangeDialog" || menu.Name == "StopChatting")//交谈菜单
                        {
                            menu.Enabled = false;
                        }
                        menu.Click += MenuItem_Click;
                        try
                        {
                            // The path is relative to the working directory. If the file is
                            // missing, the item keeps no image and is still added.
                            menu.Image = Image.FromFile(@"Images/System/Menus/" + menuInfo.MenuIcon + ".gif");
                        }
                        catch (Exception)
                        {
                        }
                        Invoke(new CreatorMenuItemsDelegate(CreatorMenuItems), new object[] { mainMenu, new ToolStripItem[] { menu } });
                    }
                    else
                    {
                        // ++levelCount raises the depth before the recursive call receives it.
                        levelCount = CreateMainChiMenus(menuInfo, (ToolStripMenuItem)mainMenu.DropDownItems[mainMenu.DropDownItems.Count - 1], ++levelCount);
                    }
                }
            }
            catch (Exception)
            {
            }
            return levelCount;
        }

        private void CreatorMenuItems(ToolStripMenuItem mainMenu, ToolStripItem[] menuItems)
        {
            mainMenu.DropDownItems.AddRange(menuItems);
        }

        #endregion

        #region 创建客户列表

        /// <summary>
        /// 创建客户树状列表
        /// </summary>
        public void AddUserTreeNodes()
        {
            TreeNode chatting = tvMainTree.Nodes["Chatting"];
            TreeNode online = tvMainTree.Nodes["Online"];
            TreeNode offline = tvMainTree.Nodes["Offline"];
            string visitorId = string.Empty;
            string visitorName = string.Empty;
            try
            {
                using (var dt = ODDServices.GetVisitorListById(_isInit))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // A non-numeric OnlineState throws here, and the outer catch then ends the
                        // whole pass, skipping the remaining rows and the department users.
                        int OnlineState = Convert.ToInt32(dr["OnlineState"].ToString());
                        visitorId = dr["VisitorId"].ToString();
                        visitorName = dr["VisitorName"].ToString();

                        MainForms.UpdateVisitorOnlineState(visitorId, visitorName, OnlineState);
                        if (OnlineState == 4)//离线
                        {
                            // True when the visitor is not yet under Offline, meaning it has just
                            // moved there. Copies under the other two roots are then removed
                            // before it is added.
                            if (offline.Nodes.Find(visitorId, true).Length == 0)//如果该客户是离线状态
                            {
                                Invoke(new DeleteUserTreeDelegate(DeleteUserTree), chatting, visitorId);
                                Invoke(new DeleteUserTreeDelegate(DeleteUserTree), online, visitorId);
                            }
                            //添加离线的客户
                            AddTreeNode(offline, visitorId, visitorName, 3, NodeIsChatting(visitorId, 3, offline.Name), CreateTreeMenu(2));
                        }
                        if (OnlineState == 1 || OnlineState == 3)//在线
                        {
                            if (online.Nodes.Find(visitorId, true).Length == 0)//如果该客户是离线状态
                            {
                                Invoke(new DeleteUserTreeDelegate(DeleteUserTree), chatting, visitorId);
                                Invoke(new DeleteUserTreeDelegate(DeleteUserTree), offline, visitorId);
                            }
                            //添加在线的客户
                            AddTreeNode(online, visitorId, visitorName, 2, NodeIsChatting(visitorId, 2, online.Name), CreateTreeMenu(1));
                        }
                        if (OnlineState == 2)//交谈
                        {
                            if (chatting.Nodes.Find(visitorId, true).Length == 0)//如果该客户是离线状态
                            {
                                Invoke(new DeleteUserTreeDelegate(DeleteUserTree), online, visitorId);
                                Invoke(new DeleteUserTreeDelegate(DeleteUserTree), offline, visitorId);
                            }
                            //添加交谈的客户
                            AddTreeNode(chatting, visitorId, visitorName, 1, NodeIsChatting(visitorId, 1, chatting.Name), CreateTreeMenu(0));
                        }
                    }
                }
                // Fills MainForms' state for department users, using NickName when it is not empty
                // and UserName otherwise.
                using (DataTable users = Users.GetUserGroupById(true))
                {
                    foreach (DataRow dr in users.Rows)
                    {
                        visitorName = dr["NickName"].ToString() == "" ? dr["UserName"].ToString() : dr["NickName"].ToString();
                        MainForms.UpdateVisitorOnlineState(dr["UserId"].ToString(), visitorName, Convert.ToInt32(dr["OnlineState"].ToString()));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="nodeName"></param>
        private static void DeleteUserTree(TreeNode treeNode, string nodeName)
        {
            treeNode.ImageIndex = 6;
            treeNode.Nodes.RemoveByKey(nodeName);
        }

        /// <summary>
        /// 新增树节点
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="nodeName"></param>
        /// <param name="nodeText"></param>
        /// <param name="chatType"></param>
        /// <param name="isNodeInsert"></param>
        /// <param name="cmsTreeMenu"></param>
        private void AddTreeNode(TreeNode treeNode, string nodeName, string nodeText, int chatType, bool isNodeInsert, ContextMenuStrip cmsTreeMenu)
        {
            if (treeNode.Nodes.Find(nodeName, true).Length.Equals(0))
            {
                TreeNode tn = new TreeNode();
                tn.Name = nodeName;
                tn.Text = nodeText;
                tn.ImageIndex = chatType;
                tn.ToolTipText = chatType.ToString();
                tn.ContextMenuStrip = cmsTreeMenu;
                try
                {
                    // Insertion runs on the UI thread. If the call fails, for example because the
                    // form's handle is gone, the node is silently dropped.
                    Invoke(new AddNodeDelegate(AddNode), treeNode, tn, isNodeInsert);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 新增节点
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="nodeChild"></param>
        /// <param name="isNodeInsert"></param>
        public void AddNode(TreeNode treeNode, TreeNode nodeChild, bool isNodeInsert)
        {
            try
            {
                int x = 0;
                if (ConfigInfo.VisitorIdList.Count > 0)
                {
                    x = Math.Min(ConfigInfo.VisitorIdList.Count - 1, treeNode.Nodes.Count);
                }
                if (isNodeInsert)
                {
                    treeNode.Nodes.Insert(x, nodeChild);
                }
                else
                {
                    treeNode.Nodes.AddRange(new TreeNode[] { nodeChild });
                    if (!_isInit)
                    {
                        // Plays the sound file named by entry 2 of ODDConfig.xml, read through
                        // Globals.SoundGet.
                        MessageShow.SoundPlayer(Globals.AppPath + @"/Sounds/" + Globals.SoundGet(Globals.AppPath + @"/XmlFiles/ODDConfig.xml", 2));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moves a child to a new position by removing it and inserting it again. insertIndex
        /// therefore counts positions after the removal. Failures are ignored.
        /// </summary>
        public void ActivatNode(TreeNode treeNode, TreeNode nodeChild, int insertIndex)
        {
            try
            {
                treeNode.Nodes.Remove(nodeChild);
                treeNode.Nodes.Insert(insertIndex, nodeChild);
            }
            catch (Exception)
            {
            } 
        }
        #endregion

        /// <summary>
        /// 打开交谈窗口
        /// </summary>
        /// <param name="visitorId">访客Id</param>
        /// <param name="visitorName">访客Name</param>
        /// <param name="chatType">交谈类型</param>
        public void OpenfrmChattingShow(string visitorId, string visitorName, string chatType)
        {
            OpenfrmChattingShow(visitorId, visitorName, chatType, true);
        }

        /// <summary>
        /// Looks for an open chat window by its exact title "与 name(id) 交谈中". If one exists, it
        /// resets the node's icons, removes the visitor from the unread list, restores and
        /// activates the window (isOpen) or only flashes it, and then resets it. If none exists and
        /// isOpen is true, it does the same cleanup and creates a new frmChatting. If none exists
        /// and isOpen is false, nothing happens.
        /// </summary>
        public void OpenfrmChattingShow(string visitorId, string visitorName, string chatType, bool isOpen)
        {
            IntPtr ptr = new IntPtr(0);
            IntPtr childPtr = new IntPtr(0);
            ptr = FindWindows.FindWindow(null, String.Format("与 {0}({1}) 交谈中", visitorName, visitorId));
            if (!ptr.Equals(IntPtr.Zero))
            {
                TreeNode treeNode = GetNodes(visitorId);
                _nfiMainForm.Icon = _nodeIcon;
                if (treeNode != null)
                {
                    treeNode.Parent.ImageIndex = 6;
                    treeNode.ImageIndex = Convert.ToInt32(treeNode.ToolTipText);
                }
                ConfigInfo.VisitorIdList.Remove(visitorId);
                // Control.FromHandle maps the native handle back to the .NET form that owns it.
                frmChatting form = ((frmChatting)Control.FromHandle(ptr));
                if (isOpen)
                {
                    form.WindowState = FormWindowState.Normal;
                    form.Activate();
                }
                else
                {
                    FindWindows.FlashWindow(ptr, true);
                }
                form.Reset();
            }
            else
            {
                if (isOpen)
                {
                    TreeNode treeNode = GetNodes(visitorId);
                    _nfiMainForm.Icon = _nodeIcon;
                    if (treeNode != null)
                    {
                        treeNode.Parent.ImageIndex = 6;
                        treeNode.ImageIndex = Convert.ToInt32(treeNode.ToolTipText);
                    }
                    ConfigInfo.VisitorIdList.Remove(visitorId);
                    // The new window needs a numeric visitor id; a non-numeric id throws here
                    // after the unread entry has already been removed.
                    Form frm = new frmChatting(visitorName, Convert.ToInt32(visitorId), chatType);
                    frm.Show();
                }
            }
        }

        /// <summary>
        ///  删除所选客户的聊天记录
        /// </summary>
        private void ChattingRecordDelete()
        {
            MainForms.ChattingRecordDelete(Convert.ToInt32(_treeNodeSelected.Name));
        }

        /// <summary>
        /// 保存最近的交谈人员信息
        /// </summary>
        /// <param name="treeNode">最近交谈的节点</param>
        private void ChattingRecentSave(TreeNode treeNode)
        {
            string filePath = Globals.AppPath + @"/XmlFiles/ChattingRecent.xml";
            XmlDocument xmlDoc = XmlProvider.GetInstance().XmlDocIni(filePath, true);
            bool isExist = false;
            XmlNode xNodeRoot = null;
            XmlNode xNode = null;
            try
            {
                xNodeRoot = xmlDoc.SelectSingleNode("XmlRoot");
                xNode = xNodeRoot.SelectSingleNode("ChattingRecent");

                foreach (XmlElement element in xNode)
                {
                    if (element.GetAttribute("NodeName") == treeNode.Name)
                    {
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    XmlElement element = xmlDoc.CreateElement("ChattingRecent");
                    element.SetAttribute("NodeName", treeNode.Name);
                    element.SetAttribute("NodeText", treeNode.Text);
                    element.SetAttribute("ToolTipText", treeNode.ToolTipText);
                    element.SetAttribute("DateTime", DateTime.Now.ToString("yyyy-MM-dd"));
                    xNode.AppendChild(element);
                    // Nodes[3] is the ChattingRecent root. The node is inserted rather than
                    // appended and gets the offline-style menu, which includes the delete item.
                    AddTreeNode(tvMainTree.Nodes[3], treeNode.Name, treeNode.Text,Convert.ToInt32(treeNode.ToolTipText), true, CreateTreeMenu(2));
                }
            }
            catch (Exception)
            {
            }
            xmlDoc.Save(filePath);
        }

        /// <summary>
        /// 删除最近客户
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="isChated">是否交谈</param>
        private void ChattingRecentDelete(TreeNode treeNode, bool isChated)
        {
            if (isChated)
            {
                string filePath = Globals.AppPath + @"/XmlFiles/ChattingRecent.xml";
                XmlDocument xmlDoc = XmlProvider.GetInstance().XmlDocIni(filePath, true);
                XmlNode xNodeRoot = null;
                XmlNode xNode = null;
                try
                {
                    xNodeRoot = xmlDoc.SelectSingleNode("XmlRoot");
                    xNode = xNodeRoot.SelectSingleNode("ChattingRecent");

                    foreach (XmlElement element in xNode)
                    {
                        if (element.GetAttribute("NodeName") == treeNode.Name)
                        {
                            xNode.RemoveChild(element);
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }
                xmlDoc.Save(filePath);
            }
            try
            {
                treeNode.Remove();
            }
            catch (Exception)
            {
                MessageShow.ShowMessage("客户" + treeNode.Name + "删除失败！");
            }
        }

        /// <summary>
        /// 添加一级树形节点
        /// </summary>
        private void CreateUserTreeNode()
        {
            TreeNode chatting = new TreeNode();
            chatting.ImageIndex = 6;
            chatting.SelectedImageIndex = 6;
            chatting.Name = "Chatting";

            TreeNode online = new TreeNode();
            online.ImageIndex = 6;
            online.SelectedImageIndex = 6;
            online.Name = "Online";

            TreeNode offline = new TreeNode();
            offline.ImageIndex = 6;
            offline.SelectedImageIndex = 6;
            offline.Name = "Offline";

            TreeNode chattingRecent = new TreeNode();
            chattingRecent.ImageIndex = 6;
            chattingRecent.SelectedImageIndex = 6;
            chattingRecent.Name = "ChattingRecent";

            TreeNode departments = new TreeNode();
            departments.ImageIndex = 6;
            departments.SelectedImageIndex = 6;
            departments.Name = "Departments";

            // Roots have no text until CreateUserTreeParentNode writes the labels with counts at
            // the end of this method.
            TreeNode[] nodes = new TreeNode[] { chatting, online, offline, chattingRecent, departments };
            Invoke(new CreateUsersTreeDelegate(FirstTreeNode), new object[] { nodes });
            try
            {
                using (DataTable dt = ODDServices.GetVisitorListById(_isInit))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        int OnlineState = Convert.ToInt32(dr["OnlineState"].ToString());
                        string visitorName = dr["VisitorName"].ToString();
                        string visitorId = dr["VisitorId"].ToString();
                        if (OnlineState == 4)//离线
                        {
                            AddTreeNode(offline, visitorId, visitorName, 3, NodeIsChatting(visitorId, 3, offline.Name), CreateTreeMenu(2));
                        }
                        else if (OnlineState == 1 || OnlineState == 3)//在线
                        {
                            AddTreeNode(online, visitorId, visitorName, 2, NodeIsChatting(visitorId, 2, online.Name), CreateTreeMenu(1));
                        }
                        else if (OnlineState == 2)//交谈
                        {
                            AddTreeNode(chatting, visitorId, visitorName, 1, NodeIsChatting(visitorId, 1, chatting.Name), CreateTreeMenu(0));
                        }
                    }
                }
                using (DataTable dtChattingRecent = Chatting.ChattingRecentGet())
                {
                    foreach (DataRow drChattingRecent in dtChattingRecent.Rows)
                    {
                        // Columns are read by position: column 2 is the display name, and column
                        // 1, the id, is used when the name is empty. ToolTipText holds the stored
                        // type, which becomes the node image.
                        string visitorName = drChattingRecent[2].ToString() == "" ? drChattingRecent[1].ToString() : drChattingRecent[2].ToString();
                        AddTreeNode(chattingRecent, drChattingRecent[1].ToString(), visitorName, Convert.ToInt32(drChattingRecent["ToolTipText"]), false, CreateTreeMenu(2));
                    }
                }
                using (DataTable dt = Users.GetUserGroupById(_isInit))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        string visitorName = dr["NickName"].ToString() == "" ? dr["UserName"].ToString() : dr["NickName"].ToString();
                        // Department members get image 5 (MulUsers.gif) and menu type 3.
                        AddTreeNode(departments, dr["UserId"].ToString(), visitorName, 5, NodeIsChatting(dr["UserId"].ToString(), 5, departments.Name), CreateTreeMenu(3));
                    }
                }
            }
            catch (Exception)
            {
            }
            // The labels are computed after filling so the counts include every loaded node. The
            // tree is then revealed and periodic refresh begins.
            Invoke(new MethodInvoker(CreateUserTreeParentNode));
            Invoke(new MethodInvoker(HideForm));
            Invoke(new MethodInvoker(StartUserTreeTmr));
            // From here on, AddNode plays the new-visitor sound for appended nodes and the queries
            // run with false.
            _isInit = false;
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. Adding the roots in array order fixes the indexes
        /// 0 to 4.
        /// </summary>
        private void FirstTreeNode(TreeNode[] nodes)
        {
            tvMainTree.Nodes.AddRange(nodes);
        }

        /// <summary>
        /// 加载主菜单
        /// </summary>
        private void LoadMainThreadMethod()
        {
            try
            {
                CreateMainMenus(ODDServices.MenuGet(), msMainMenu);
            }
            catch (Exception)
            {
            }
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void ShowForm()
        {
            gbMain.Visible = false;
            pbLoading.Visible = true;
        }
        /// <summary>
        /// 隐藏空间
        /// </summary>
        private void HideForm()
        {
            gbMain.Visible = true;
            pbLoading.Visible = false;
        }

        /// <summary>
        /// 系统托盘控件右键菜单
        /// </summary>
        /// <returns>右键菜单</returns>
        public ContextMenuStrip GetNotifyIconRight()
        {
            //右击显示的菜单控件对象
            ContextMenuStrip trayRightButtonMenu = new ContextMenuStrip();

            trayRightButtonMenu.Name = "NotifyIconMenu";
            trayRightButtonMenu.Size = new Size(61, 4);

            ToolStripMenuItem menuReg = new ToolStripMenuItem();
            menuReg.Size = new Size(32, 19);
            menuReg.Name = "Exit";
            menuReg.Size = new Size(152, 22);
            menuReg.Image = Image.FromFile(@"Images/System/Menus/Exit.gif");
            menuReg.Text = @"退出";

            ToolStripMenuItem menuOffLine = new ToolStripMenuItem();
            menuOffLine.Size = new Size(32, 19);
            menuOffLine.Size = new Size(152, 22);
            menuOffLine.Image = Image.FromFile(@"Images/System/Menus/OffLine.gif");
            menuOffLine.Name = "OFFLINE";
            menuOffLine.Text = @"离线";

            ToolStripMenuItem menuHideOnline = new ToolStripMenuItem();
            menuHideOnline.Size = new Size(32, 19);
            menuHideOnline.Size = new Size(152, 22);
            menuHideOnline.Image = Image.FromFile(@"Images/System/Menus/HideOnline.gif");
            menuHideOnline.Name = "HIDEONLINE";
            menuHideOnline.Text = @"隐身";

            ToolStripMenuItem menuOnline = new ToolStripMenuItem();
            menuOnline.Size = new Size(32, 19);
            menuOnline.Size = new Size(152, 22);
            menuOnline.Image = Image.FromFile(@"Images/System/Menus/Online.gif");
            menuOnline.Name = "ONLINE";
            menuOnline.Text = @"在线";

            ToolStripMenuItem menuViewMessage = new ToolStripMenuItem();
            menuViewMessage.Size = new Size(32, 19);
            menuViewMessage.Name = "ViewMessage";
            menuViewMessage.Size = new Size(152, 22);
            menuViewMessage.Image = Image.FromFile(@"Images/System/Menus/ViewMessages.gif");
            menuViewMessage.Text = @"查看留言";

            ToolStripMenuItem menuChangeUser = new ToolStripMenuItem();
            menuChangeUser.Size = new Size(32, 19);
            menuChangeUser.Name = "ChangeUser";
            menuChangeUser.Size = new Size(152, 22);
            menuChangeUser.Image = Image.FromFile(@"Images/System/Menus/ChangeUser.gif");
            menuChangeUser.Text = @"更改用户";//菜单：设置多用户快速登录

            //菜单显示集合
            trayRightButtonMenu.Items.AddRange(
                new ToolStripMenuItem[]
                    {
                        menuViewMessage,
                        menuChangeUser,
                        menuOnline,
                        menuHideOnline,
                        menuOffLine,
                        menuReg
                    });
            // These later Name and Size values replace those set at the top of the method.
            trayRightButtonMenu.Name = "CM_TreeMenu";
            trayRightButtonMenu.Size = new Size(153, 114);
            trayRightButtonMenu.ItemClicked += cmsNotifyIconMenu_ItemClicked;
            return trayRightButtonMenu;
        }

        /// <summary>
        /// 处理系统托盘右键菜单的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsNotifyIconMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "Exit":
                        Application.Exit();
                        break;
                    case "ONLINE":
                        ConfigInfo.CurrentState = 1;
                        OnlineStateKeepTimer.Start();
                        Thread _threadOnline = new Thread(MainForms.UpdateOnLineState);
                        _threadOnline.Start();
                        break;
                    case "HIDEONLINE":
                        ConfigInfo.CurrentState = 3;
                        OnlineStateKeepTimer.Start();
                        Thread _threadHide = new Thread(MainForms.UpdateOnLineState);
                        _threadHide.Start();
                        break;
                    case "OFFLINE":
                        ConfigInfo.CurrentState = 4;
                        OnlineStateKeepTimer.Stop();
                        Thread _threadOffline = new Thread(MainForms.UpdateOnLineState);
                        _threadOffline.Start();
                        break;
                    // Application.Exit closes the open forms, which runs frmMain_FormClosing and
                    // its logout, before the login form is opened.
                    case "ChangeUser":
                        Application.Exit();
                        MessageShow.OpenForm(new frmLogin(false));
                        break;
                    case "ViewMessage":
                        new frmMessages().Show();
                        break;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only level-1 nodes (visitors directly under a root) get a popup. The previous popup is
        /// closed, and the UI thread sleeps one second before the new one is shown. The popup sits
        /// to the right of the side panel at the cursor's height; for example, with the form at X
        /// 1574 and a 46-pixel panel it opens at X 1630. A non-numeric node name throws and no
        /// popup appears.
        /// </summary>
        private void tvMainTree_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            try
            {
                if (e.Node.Level == 1)
                {
                    if (_frm != null)
                    {
                        MessageShow.Dispose(_frm);
                    }
                    Thread.Sleep(1 * 1000);
                    _frm = new frmTreeLayer(Location.X + pnlleft.Width + 10, Cursor.Position.Y, Convert.ToInt32(e.Node.Name), e.Node.Parent.Name);
                    _frm.Show();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes the hover popup when the mouse leaves the tree.
        /// </summary>
        private void tvMainTree_MouseLeave(object sender, EventArgs e)
        {
            if (_frm != null)
            {
                MessageShow.Dispose(_frm);
            }
        }

        /// <summary>
        /// 树控件双击打开交谈窗口
        /// </summary>
        private void tvMainTree_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                TreeView tv = (TreeView)sender;
                if (tv.Parent != null)
                {
                    if (tv.SelectedNode.ToolTipText == "2")
                    {
                        new frmInviteChatting(Convert.ToInt32(tv.SelectedNode.Name), tv.SelectedNode.Text).ShowDialog();
                    }
                    else
                    {
                        OpenfrmChattingShow(tv.SelectedNode.Name, tv.SelectedNode.Text, tv.SelectedNode.ToolTipText);
                        ChattingRecentSave(tv.SelectedNode);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 全部展开单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsTree_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "allExpand")
                tvMainTree.ExpandAll();
            else if (e.ClickedItem.Name == "allNarrow")
                tvMainTree.CollapseAll();
        }

        /// <summary>
        /// 菜单单击事件
        /// </summary>
        /// <param name="sender">菜单对象</param>
        /// <param name="e">EventArgs事件</param>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            MainForms.GetMenuClick(menu.Tag.ToString(), menu.Name.ToString());
        }

        /// <summary>
        /// The form is not shown in the taskbar, so minimizing hides it. The tray double-click
        /// brings it back.
        /// </summary>
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
                Hide();
        }

        private void frmMain_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes this form to MessageShow.HotKeyDestroy when focus leaves it.
        /// </summary>
        private void frmMain_Leave(object sender, EventArgs e)
        {
            MessageShow.HotKeyDestroy(this);
        }

        /// <summary>
        /// 用户在线状态及用户列表刷新处理
        /// </summary>
        private void GetUserTree()
        {
            if (!ConfigInfo.IsConnectedNet) { _isCanRead = true; return; }
            try
            {
                AddUserTreeNodes();
                Invoke(new MethodInvoker(CreateUserTreeParentNode));
                using (DataTable dt = Users.GetUserIsThisMACById())
                {
                    if (dt.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dt.Rows[0]["IsThisMAC"]))
                        {
                            Invoke(new MethodInvoker(CheckOtherLogin));
                        }
                        if (Convert.ToInt32(dt.Rows[0]["HasNewMessage"]) == 1)
                        {
                            Invoke(new MethodInvoker(TaskBarShow));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Placed after the catch, so the guard is released even when the pass fails; without
            // this, no later refresh would start.
            _isCanRead = true;
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Reacts to ConfigInfo changes. A personal note updates the link label, and a non-empty
        /// photo path updates the picture; both return early. Anything else, including a photo
        /// update with an empty path, is treated as a state change. States 1, 3 and 4 choose the
        /// online, invisible or offline icon for the window and the tray. Any other state keeps the
        /// previous icon and shows an empty state text.
        /// </summary>
        private void ConfigInfo_Changed(UpdateEventArgs args)
        {
            //设置系统托盘状态  
            if (args.UpdateType == UpdateEnum.PersonalExplanation)
            {
                lklExplain.Text = args.Msg;
                return;
            }
            if (args.UpdateType == UpdateEnum.Photo && !string.IsNullOrEmpty(args.Msg))
            {
                pbPhoto.Image = Globals.GetImagePath(args.Msg);
                return;
            }
            string sta = string.Empty;
            if (ConfigInfo.CurrentState == 1)
            {
                sta = "在线";
                this.Icon = _nodeIcon = new Icon(Globals.AppPath + @"/Images/System/notifys/Online.ico");
            }
            else if (ConfigInfo.CurrentState == 3)
            {
                sta = "隐身";
                this.Icon = _nodeIcon = new Icon(Globals.AppPath + @"/Images/System/notifys/Hide.ico");
            }
            else if (ConfigInfo.CurrentState == 4)
            {
                sta = "离线";
                this.Icon = _nodeIcon = new Icon(Globals.AppPath + @"/Images/System/notifys/Offline.ico");
            }
            _nfiMainForm.Icon = _nodeIcon;
            //显示状态
            lblStat.Text = $"{ConfigInfo.NickName} -- {sta}";
        }

        /// <summary>
        /// 启动个人资料查询线程
        /// </summary>
        private void GetUserInfoThread()
        {
            try
            {
                Invoke(new GetUserOnlineInfoDelegate(GetUserInfo), MainForms.GetUserById(true));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        public void GetUserInfo(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                ConfigInfo.NickName = dt.Rows[0]["NickName"].ToString();

                ConfigInfo.PersonalExplanation = dt.Rows[0]["PersonalExplanation"].ToString();

                ConfigInfo.PhotoPath = dt.Rows[0]["PhotoPath"].ToString();
                dt.Dispose();
            }
        }

        /// <summary>
        /// 检测该登录地址是否已有其他用户登录
        /// </summary>
        private void CheckOtherLogin()
        {
            MessageShow.ShowMessage("您的叮当帐号已在别处登录，您已被迫下线。");
            Application.Exit();
            MessageShow.OpenForm(new frmLogin(false));
            MessageShow.Dispose(this);
        }

        /// <summary>
        /// 系统气泡提示
        /// </summary>
        private void TaskBarShow()
        {
            _taskBarForm.Show("", @"您有新的留言，请注意查收！", 500, 2000, 500);
            _taskBarType = 1;
        }

        /// <summary>
        /// Logs the user out, closes the rest of the application and disposes the tray icon, so it
        /// does not remain in the notification area. Errors are ignored so that closing continues.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormClosing -= frmMain_FormClosing;//Application.Exit()会再次引发本事件
            try
            {
                Users.UserLogOut();
                Application.Exit();
                _nfiMainForm.Dispose();
            }
            catch (Exception)
            {
            }
        }

        #region 系统气泡提示
        /// <summary>
        /// 初始化系统气泡提示
        /// </summary>
        private void ControlsInit()
        {
            InitTaskBarForm();
            MessageShow.SoundPlayer(Globals.AppPath + @"/Sounds/ODDLogin.wav");
            ShowTaskBarForm();
            InitNotifyIcon();
        }

        /// <summary>
        /// 实例化TaskBarForm窗体
        /// </summary>
        private void InitTaskBarForm()
        {
            string visualPath = Globals.AppPath;//获取路径

            _taskBarForm = new TaskBar();
            _taskBarForm.SetBackgroundBitmap(visualPath + @"/skin.bmp", Color.FromArgb(255, 0, 255));
            _taskBarForm.SetCloseBitmap(visualPath + @"/close.bmp", Color.FromArgb(255, 0, 255), new Point(123, 6));
            _taskBarForm.TitleRectangle = new Rectangle(40, 9, 70, 25);
            _taskBarForm.ContentRectangle = new Rectangle(8, 41, 133, 68);
            _taskBarForm.ContentClick += TaskBarForm_ContentClick;
            _taskBarForm.CloseClickable = true;
            _taskBarForm.TitleClickable = true;
            _taskBarForm.ContentClickable = true;
            _taskBarForm.EnableSelectionRectangle = true;
            _taskBarForm.KeepVisibleOnMousOver = true;
            _taskBarForm.ReShowOnMouseOver = true;
        }

        /// <summary>
        /// 显示TaskBarForm窗体
        /// </summary>
        private void ShowTaskBarForm()
        {
            Thread _threadChange = new Thread(ChangeThread);
            _threadChange.Start();
        }

        private void ChangeThread()
        {
            try
            {
                Invoke(new MethodInvoker(Change));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Welcome bubble showing the running assembly's version number.
        /// </summary>
        private void Change()
        {
            _taskBarForm.Show("", $"欢迎使用易展叮当{Assembly.GetExecutingAssembly().GetName().Version.ToString()}", 500, 2000, 500);
        }
        /// <summary>
        /// TaskBarForm窗体单击事件
        /// </summary>
        private void TaskBarForm_ContentClick(object sender, EventArgs e)
        {
            if (_taskBarType == 1)
            {
                new frmMessages().Show();
            }
        }

        /// <summary>
        /// 修改系统托盘控件图标
        /// </summary>
        private void InitNotifyIcon()
        {
            _nfiMainForm = new NotifyIcon(components);
            _nfiMainForm.Icon = new Icon(ConfigInfo.ApplicationPath + @"/Images/System/notifys/Online.ico");
            _nfiMainForm.Text = @"易展叮当";
            _nfiMainForm.Visible = true;
            _nfiMainForm.DoubleClick += nfiMainForm_DoubleClick;
            _nfiMainForm.MouseClick += nfiMainForm_MouseClick;
        }

        /// <summary>
        /// Show comes first because minimizing hid the form; the state is then set back to Normal.
        /// </summary>
        private void nfiMainForm_DoubleClick(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        /// <summary>
        /// Left click opens a chat for an unread visitor. The outer loop keeps running after the
        /// inner break, so the last listed visitor that has a node wins, and Find searches every
        /// root, including ChattingRecent. Right click builds a fresh menu, shows it at once by
        /// calling NotifyIcon's non-public ShowContextMenu through reflection, and then assigns
        /// another fresh menu.
        /// </summary>
        private void nfiMainForm_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)//当用户点击了系统托盘上的图标时显示最近一个发言人交谈窗口
                {
                    TreeNode tn = null;
                    foreach (string visitorId in ConfigInfo.VisitorIdList)
                    {
                        TreeNode[] newNode = tvMainTree.Nodes.Find(visitorId, true);
                        foreach (TreeNode node in newNode)
                        {
                            if (node.Name == visitorId)
                            {
                                tn = node;
                                break;
                            }
                        }
                    }

                    if (tn != null)
                    {
                        OpenfrmChattingShow(tn.Name, tn.Text, tn.ToolTipText);
                        ChattingRecentSave(tn);
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    NotifyIcon NOC = (NotifyIcon)sender;
                    var type = NOC.GetType();
                    NOC.ContextMenuStrip = GetNotifyIconRight();
                    type.InvokeMember("ShowContextMenu", BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.NonPublic, null, NOC, null);
                    _nfiMainForm.ContextMenuStrip = GetNotifyIconRight();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// 处理树控件子菜单单击的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvMainTreeNode_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "InviteChatting":
                    new frmInviteChatting(Convert.ToInt32(_treeNodeSelected.Name), _treeNodeSelected.Text).ShowDialog();
                    break;
                case "SendMessage":
                    OpenfrmChattingShow(_treeNodeSelected.Name, _treeNodeSelected.Text, _treeNodeSelected.ToolTipText);
                    ChattingRecentSave(_treeNodeSelected);
                    break;
                case "PersonalInformation":
                    new frmPersonalInfo(Convert.ToInt32(_treeNodeSelected.Name), _treeNodeSelected).Show();
                    break;
                case "VisitInformation":
                    new frmVisitInfo(Convert.ToInt32(_treeNodeSelected.Name)).Show();
                    break;
                case "BrowseRecord":
                    new frmBrowseRecord(Convert.ToInt32(_treeNodeSelected.Name)).Show();
                    break;
                case "ChattingRecord":
                    new frmChattingRecord(Convert.ToInt32(_treeNodeSelected.Name)).Show();
                    break;
                // For a visitor outside Offline, its chat records are deleted on a thread and it
                // is also dropped from ChattingRecent.xml. For an offline visitor, the node is
                // detached at once, the client is deleted on a thread, and the XML is left
                // untouched. Recent-list nodes carry this menu too, and since their parent is not
                // Offline they take the first branch.
                case "DeleteClient":
                    if (MessageShow.ShowMessageYesNo("是否确定删除客户：" + $"{_treeNodeSelected.Text}", @"易展叮当") == System.Windows.Forms.DialogResult.Yes)
                    {
                        bool isChated = true;
                        if (_treeNodeSelected.Parent.Name != "Offline")
                        {
                            Thread _thread = new Thread(ChattingRecordDelete);
                            _thread.Start();
                        }
                        else
                        {
                            _treeNodeSelected.Remove();
                            isChated = false;
                            Thread thread = new Thread(SetClientDelete);
                            thread.Start();
                        }
                        ChattingRecentDelete(_treeNodeSelected, isChated);
                    }
                    break;
            }
        }

        /// <summary>
        /// Thread body for deleting an offline client, by the selected node's numeric id.
        /// </summary>
        public void SetClientDelete()
        {
            MainForms.SetClientDelete(Convert.ToInt32(_treeNodeSelected.Name));
        }

        /// <summary>
        /// 创建树控件右键菜单
        /// </summary>
        /// <param name="menuType">参数：菜单类型：0：交谈 1：在线 2：离线 3：部门</param>
        /// <returns></returns>
        public ContextMenuStrip CreateTreeMenu(int menuType)
        {
            if (InvokeRequired)//右键菜单须在界面线程创建(Mono下别的线程建的菜单不显示)
                return (ContextMenuStrip)Invoke(new Func<int, ContextMenuStrip>(CreateTreeMenu), menuType);
            ContextMenuStrip cmsTreeMenu = new ContextMenuStrip();
            ToolStripMenuItem tsmiVisitInfo = new ToolStripMenuItem();
            ToolStripMenuItem tsmiBrodRecd = new ToolStripMenuItem();
            ToolStripMenuItem tsmiChattRecd = new ToolStripMenuItem();
            ToolStripMenuItem tsmiSendMsg = new ToolStripMenuItem();
            // 
            // ContextMenu
            // 
            cmsTreeMenu.Name = "ContextMenu";
            cmsTreeMenu.Size = new Size(119, 136);
            cmsTreeMenu.ItemClicked += tvMainTreeNode_ItemClicked;
            // 
            // tsmiSendMsg
            // 
            tsmiSendMsg.Name = "SendMessage";
            tsmiSendMsg.Size = new Size(118, 22);
            if (menuType == 0 || menuType == 3)
            {
                tsmiSendMsg.Text = @"发送消息";
            }
            else
            {
                tsmiSendMsg.Text = @"查看消息";
            }
            tsmiSendMsg.Image = Image.FromFile(@"Images/System/Menus/SendMessage.gif");
            cmsTreeMenu.Items.Add(tsmiSendMsg);
            if (menuType == 1)
            {
                ToolStripMenuItem tsmiInviteChat = new ToolStripMenuItem();
                tsmiInviteChat.Name = "InviteChatting";
                tsmiInviteChat.Size = new Size(118, 22);
                tsmiInviteChat.Text = @"邀请聊天";
                tsmiInviteChat.Image = Image.FromFile(@"Images/System/Menus/InviteChatting.gif");
                cmsTreeMenu.Items.Add(tsmiInviteChat);
            }
            // 
            // tsmiPersonInfo
            // 
            tsmiVisitInfo.Name = "PersonalInformation";
            tsmiVisitInfo.Size = new Size(118, 22);
            tsmiVisitInfo.Text = @"访客资料";
            tsmiVisitInfo.Image = Image.FromFile(@"Images/System/Menus/PersonalInformation.gif");
            cmsTreeMenu.Items.Add(tsmiVisitInfo);
            // 
            // tsmiVisitInfo
            // 
            if (menuType == 0 || menuType == 1)
            {
                tsmiBrodRecd.Name = "VisitInformation";
                tsmiBrodRecd.Size = new Size(118, 22);
                tsmiBrodRecd.Text = @"访问信息";
                tsmiBrodRecd.Image = Image.FromFile(@"Images/System/Menus/VisitInformation.gif");
                cmsTreeMenu.Items.Add(tsmiBrodRecd);
            }
            // 
            // tsmiBrodRecd
            // 
            ToolStripMenuItem tsmiBrwd = new ToolStripMenuItem();
            tsmiBrwd.Name = "BrowseRecord";
            tsmiBrwd.Size = new Size(118, 22);
            tsmiBrwd.Text = @"浏览记录";
            tsmiBrwd.Image = Image.FromFile(@"Images/System/Menus/BrowseRecord.gif");
            cmsTreeMenu.Items.Add(tsmiBrwd); 
            // 
            // tsmiChatRecd
            // 
            tsmiChattRecd.Name = "ChattingRecord";
            tsmiChattRecd.Size = new Size(118, 22);
            tsmiChattRecd.Text = @"聊天记录";
            tsmiChattRecd.Image = Image.FromFile(@"Images/System/Menus/ViewRecords.gif");
            cmsTreeMenu.Items.Add(tsmiChattRecd);

            if (menuType == 2)
            {
                ToolStripMenuItem tsmiClientDelete = new ToolStripMenuItem();
                tsmiClientDelete.Name = "DeleteClient";
                tsmiClientDelete.Size = new Size(118, 22);
                tsmiClientDelete.Text = @"删除客户";
                tsmiClientDelete.Image = Image.FromFile(@"Images/System/Menus/ClientDelete.gif");
                cmsTreeMenu.Items.Add(tsmiClientDelete);
            }
            return cmsTreeMenu;
        }

        /// <summary>
        /// Opens the photo-change dialog.
        /// </summary>
        private void pbPhoto_Click(object sender, EventArgs e)
        {
            new frmChangePhoto().Show();
        }

        /// <summary>
        /// Opens the settings dialog from the personal-note link.
        /// </summary>
        private void lklExplain_Click(object sender, EventArgs e)
        {
            new frmSettingOften().Show();
        }

        /// <summary>
        /// Opens a fixed home page through Globals.OpenIE.
        /// </summary>
        private void pbIndexPage_Click(object sender, EventArgs e)
        {
            Globals.OpenIE("http://www.vendor.example");
        }

        private void pbViewMessage_Click(object sender, EventArgs e)
        {
            new frmMessages().Show();
        }

        private void pbMultiUserSetting_Click(object sender, EventArgs e)
        {
            new frmMultiUsersSetting().Show();
        }

        /// <summary>
        /// Same path as the tray "ChangeUser" item: close everything, then show the login form.
        /// </summary>
        private void pbChangeUser_Click(object sender, EventArgs e)
        {
            Application.Exit();
            MessageShow.OpenForm(new frmLogin(false));
        }

        /// <summary>
        /// Opens a fixed help page through Globals.OpenIE.
        /// </summary>
        private void pbHelp_Click(object sender, EventArgs e)
        {
            Globals.OpenIE("http://bbs.vendor.example/showforum-13.html");
        }

        /// <summary>
        /// Called from the constructor and again from the tray tick whenever ConfigInfo.IsUpdate is
        /// set.
        /// </summary>
        private void StyleSet()
        {
            StyleControls.StyleForm(this);
        }

        /// <summary>
        /// WM_ERASEBKGND (0x14) returns without calling the base, so the background is never
        /// erased. WM_HOTKEY (0x0312) with id 100 shows the window and brings it to the front.
        /// Every other message, and the hotkey after handling, goes on to the base procedure.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_ERASEBKGND = 0x14;
            const int WM_HOTKEY = 0x0312;
            if (m.Msg == WM_ERASEBKGND)
            {
                return;
            }
            switch (m.Msg)
            {
                case WM_HOTKEY: //收到热键消息
                    int id = m.WParam.ToInt32();
                    if (id == 100) //100 为热键ID
                    {
                        Show();
                        BringToFront();
                        Focus();
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Besides disposing the components (tray icon, timers, image lists), it detaches the
        /// static ConfigInfo and NetworkChange handlers and disposes the keep-alive timer, so they
        /// stop calling into a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                ConfigInfo.CurrentStateChanged -= ConfigInfo_Changed;
                NetworkChange.NetworkAvailabilityChanged -= NetworkChange_NetworkAvailabilityChanged;
                OnlineStateKeepTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. ilUserTree fixes the image indexes used throughout: 0 blank, 1
        /// chatting, 2 online, 3 offline, 5 multiple users, 6 group, 7 selected. gbMain is added
        /// first, so it is docked last and fills the space left under the menu and gbTop, while
        /// pbLoading covers it from (0, 0).
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            msMainMenu = new MenuStrip();
            gbMain = new GroupBox();
            pnlTree = new Panel();
            tvMainTree = new TreeView();
            cmsTree = new ContextMenuStrip(components);
            allExpand = new ToolStripMenuItem();
            allNarrow = new ToolStripMenuItem();
            ilUserTree = new ImageList(components);
            pnlleft = new Panel();
            pbChangeUser = new PictureBox();
            pbViewMessage = new PictureBox();
            pbMultiUserSetting = new PictureBox();
            pbHelp = new PictureBox();
            pbIndexPage = new PictureBox();
            gbTop = new GroupBox();
            lklExplain = new LinkLabel();
            lblStat = new Label();
            pbPhoto = new PictureBox();
            ttCommon = new ToolTip(components);
            tmrUserTree = new System.Windows.Forms.Timer(components);
            tmrNotigyIcon = new System.Windows.Forms.Timer(components);
            ilNotifyIcon = new ImageList(components);
            pbLoading = new PictureBox();
            gbMain.SuspendLayout();
            pnlTree.SuspendLayout();
            cmsTree.SuspendLayout();
            pnlleft.SuspendLayout();
            ((ISupportInitialize)pbChangeUser).BeginInit();
            ((ISupportInitialize)pbViewMessage).BeginInit();
            ((ISupportInitialize)pbMultiUserSetting).BeginInit();
            ((ISupportInitialize)pbHelp).BeginInit();
            ((ISupportInitialize)pbIndexPage).BeginInit();
            gbTop.SuspendLayout();
            ((ISupportInitialize)pbPhoto).BeginInit();
            ((ISupportInitialize)pbLoading).BeginInit();
            SuspendLayout();
            // 
            // msMainMenu
            // 
            msMainMenu.LayoutStyle = ToolStripLayoutStyle.Flow;
            msMainMenu.Location = new Point(0, 0);
            msMainMenu.Name = "msMainMenu";
            msMainMenu.Size = new Size(304, 4);
            msMainMenu.TabIndex = 0;
            msMainMenu.Text = "MainMenu";
            // 
            // gbMain
            // 
            gbMain.Controls.Add(pnlTree);
            gbMain.Controls.Add(pnlleft);
            gbMain.Dock = DockStyle.Fill;
            gbMain.Location = new Point(0, 76);
            gbMain.Name = "gbMain";
            gbMain.Size = new Size(304, 517);
            gbMain.TabIndex = 2;
            gbMain.TabStop = false;
            // 
            // pnlTree
            // 
            pnlTree.Controls.Add(tvMainTree);
            pnlTree.Dock = DockStyle.Fill;
            pnlTree.Location = new Point(49, 17);
            pnlTree.Name = "pnlTree";
            pnlTree.Size = new Size(252, 497);
            pnlTree.TabIndex = 2;
            // 
            // tvMainTree
            // 
            tvMainTree.ContextMenuStrip = cmsTree;
            tvMainTree.Dock = DockStyle.Fill;
            tvMainTree.ImageIndex = 3;
            tvMainTree.ImageList = ilUserTree;
            tvMainTree.Location = new Point(0, 0);
            tvMainTree.Name = "tvMainTree";
            tvMainTree.SelectedImageIndex = 7;
            tvMainTree.ShowLines = false;
            tvMainTree.Size = new Size(252, 497);
            tvMainTree.TabIndex = 0;
            tvMainTree.NodeMouseHover += new TreeNodeMouseHoverEventHandler(tvMainTree_NodeMouseHover);
            tvMainTree.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvMainTree_NodeMouseClick);
            tvMainTree.DoubleClick += new EventHandler(tvMainTree_DoubleClick);
            tvMainTree.MouseLeave += new EventHandler(tvMainTree_MouseLeave);
            // 
            // cmsTree
            // 
            cmsTree.Items.AddRange(new ToolStripItem[] { allExpand, allNarrow });
            cmsTree.Name = "CM_TreeMenu";
            cmsTree.Size = new Size(119, 48);
            cmsTree.ItemClicked += new ToolStripItemClickedEventHandler(cmsTree_ItemClicked);
            // 
            // allExpand
            // 
            allExpand.Name = "allExpand";
            allExpand.Size = new Size(118, 22);
            allExpand.Text = "全部展开";
            // 
            // allNarrow
            // 
            allNarrow.Name = "allNarrow";
            allNarrow.Size = new Size(118, 22);
            allNarrow.Text = "全部收回";
            // 
            // ilUserTree
            // 
            ilUserTree.ImageStream = (ImageListStreamer)resources.GetObject("ilUserTree.ImageStream");
            ilUserTree.TransparentColor = Color.Transparent;
            ilUserTree.Images.SetKeyName(0, "null.gif");
            ilUserTree.Images.SetKeyName(1, "Chatting.gif");
            ilUserTree.Images.SetKeyName(2, "Icon_OnLine.gif");
            ilUserTree.Images.SetKeyName(3, "Icon_OffLine.gif");
            ilUserTree.Images.SetKeyName(4, "Icon_GoAway.gif");
            ilUserTree.Images.SetKeyName(5, "MulUsers.gif");
            ilUserTree.Images.SetKeyName(6, "Groups.gif");
            ilUserTree.Images.SetKeyName(7, "UserSelected.gif");
            ilUserTree.Images.SetKeyName(8, "columns_rejUser.gif");
            // 
            // pnlleft
            // 
            pnlleft.Controls.Add(pbChangeUser);
            pnlleft.Controls.Add(pbViewMessage);
            pnlleft.Controls.Add(pbMultiUserSetting);
            pnlleft.Controls.Add(pbHelp);
            pnlleft.Controls.Add(pbIndexPage);
            pnlleft.Dock = DockStyle.Left;
            pnlleft.Location = new Point(3, 17);
            pnlleft.Name = "pnlleft";
            pnlleft.Size = new Size(46, 497);
            pnlleft.TabIndex = 0;
            // 
            // pbChangeUser
            // 
            pbChangeUser.Cursor = Cursors.Hand;
            pbChangeUser.Image = (Image)resources.GetObject("pbChangeUser.Image");
            pbChangeUser.Location = new Point(6, 121);
            pbChangeUser.Name = "pbChangeUser";
            pbChangeUser.Size = new Size(35, 33);
            pbChangeUser.SizeMode = PictureBoxSizeMode.Zoom;
            pbChangeUser.TabIndex = 0;
            pbChangeUser.TabStop = false;
            ttCommon.SetToolTip(pbChangeUser, "更换登录用户");
            pbChangeUser.Click += new EventHandler(pbChangeUser_Click);
            // 
            // pbViewMessage
            // 
            pbViewMessage.Cursor = Cursors.Hand;
            pbViewMessage.Image = (Image)resources.GetObject("pbViewMessage.Image");
            pbViewMessage.Location = new Point(6, 43);
            pbViewMessage.Name = "pbViewMessage";
            pbViewMessage.Size = new Size(35, 33);
            pbViewMessage.SizeMode = PictureBoxSizeMode.Zoom;
            pbViewMessage.TabIndex = 0;
            pbViewMessage.TabStop = false;
            ttCommon.SetToolTip(pbViewMessage, "查看留言");
            pbViewMessage.Click += new EventHandler(pbViewMessage_Click);
            // 
            // pbMultiUserSetting
            // 
            pbMultiUserSetting.Cursor = Cursors.Hand;
            pbMultiUserSetting.Image = (Image)resources.GetObject("pbMultiUserSetting.Image");
            pbMultiUserSetting.Location = new Point(6, 82);
            pbMultiUserSetting.Name = "pbMultiUserSetting";
            pbMultiUserSetting.Size = new Size(35, 33);
            pbMultiUserSetting.SizeMode = PictureBoxSizeMode.Zoom;
            pbMultiUserSetting.TabIndex = 0;
            pbMultiUserSetting.TabStop = false;
            ttCommon.SetToolTip(pbMultiUserSetting, "管理多用户");
            pbMultiUserSetting.Click += new EventHandler(pbMultiUserSetting_Click);
            // 
            // pbHelp
            // 
            pbHelp.Cursor = Cursors.Hand;
            pbHelp.Image = (Image)resources.GetObject("pbHelp.Image");
            pbHelp.Location = new Point(6, 160);
            pbHelp.Name = "pbHelp";
            pbHelp.Size = new Size(35, 33);
            pbHelp.SizeMode = PictureBoxSizeMode.Zoom;
            pbHelp.TabIndex = 0;
            pbHelp.TabStop = false;
            ttCommon.SetToolTip(pbHelp, "帮助");
            pbHelp.Click += new EventHandler(pbHelp_Click);
            // 
            // pbIndexPage
            // 
            pbIndexPage.Cursor = Cursors.Hand;
            pbIndexPage.Image = (Image)resources.GetObject("pbIndexPage.Image");
            pbIndexPage.Location = new Point(6, 4);
            pbIndexPage.Name = "pbIndexPage";
            pbIndexPage.Size = new Size(35, 33);
            pbIndexPage.SizeMode = PictureBoxSizeMode.Zoom;
            pbIndexPage.TabIndex = 0;
            pbIndexPage.TabStop = false;
            ttCommon.SetToolTip(pbIndexPage, "我的主页");
            pbIndexPage.Click += new EventHandler(pbIndexPage_Click);
            // 
            // gbTop
            // 
            gbTop.Controls.Add(lklExplain);
            gbTop.Controls.Add(lblStat);
            gbTop.Controls.Add(pbPhoto);
            gbTop.Dock = DockStyle.Top;
            gbTop.Location = new Point(0, 4);
            gbTop.Name = "gbTop";
            gbTop.Size = new Size(304, 72);
            gbTop.TabIndex = 0;
            gbTop.TabStop = false;
            // 
            // lklExplain
            // 
            lklExplain.AutoSize = true;
            lklExplain.Cursor = Cursors.Hand;
            lklExplain.Location = new Point(95, 47);
            lklExplain.Name = "lklExplain";
            lklExplain.Size = new Size(53, 12);
            lklExplain.TabIndex = 0;
            lklExplain.TabStop = true;
            lklExplain.Text = "个人说明";
            ttCommon.SetToolTip(lklExplain, "个人说明");
            lklExplain.Click += new EventHandler(lklExplain_Click);
            // 
            // lblStat
            // 
            lblStat.AutoSize = true;
            lblStat.Location = new Point(95, 17);
            lblStat.Name = "lblStat";
            lblStat.Size = new Size(113, 12);
            lblStat.TabIndex = 1;
            lblStat.Text = "易展叮当用户--上线";
            // 
            // pbPhoto
            // 
            pbPhoto.AccessibleDescription = "";
            pbPhoto.AccessibleName = "";
            pbPhoto.BorderStyle = BorderStyle.FixedSingle;
            pbPhoto.Cursor = Cursors.Hand;
            pbPhoto.Location = new Point(6, 10);
            pbPhoto.Name = "pbPhoto";
            pbPhoto.Size = new Size(72, 58);
            pbPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            pbPhoto.TabIndex = 0;
            pbPhoto.TabStop = false;
            ttCommon.SetToolTip(pbPhoto, "我的相片");
            pbPhoto.Click += new EventHandler(pbPhoto_Click);
            // 
            // ilNotifyIcon
            // 
            ilNotifyIcon.ImageStream = (ImageListStreamer)resources.GetObject("ilNotifyIcon.ImageStream");
            ilNotifyIcon.TransparentColor = Color.Transparent;
            ilNotifyIcon.Images.SetKeyName(0, "Icon_GoAway.gif");
            ilNotifyIcon.Images.SetKeyName(1, "Icon_Hide.gif");
            ilNotifyIcon.Images.SetKeyName(2, "Icon_OffLine.gif");
            ilNotifyIcon.Images.SetKeyName(3, "Icon_OnLine.gif");
            ilNotifyIcon.Images.SetKeyName(4, "ChangePhoto.gif");
            // 
            // pbLoading
            // 
            pbLoading.Image = (Image)resources.GetObject("pbLoading.Image");
            pbLoading.Location = new Point(0, 0);
            pbLoading.Name = "pbLoading";
            pbLoading.Size = new Size(304, 590);
            pbLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            pbLoading.TabIndex = 23;
            pbLoading.TabStop = false;
            // 
            // frmMain
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(304, 593);
            Controls.Add(gbMain);
            Controls.Add(pbLoading);
            Controls.Add(gbTop);
            Controls.Add(msMainMenu);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = msMainMenu;
            MaximizeBox = false;
            MinimumSize = new Size(300, 520);
            Name = "frmMain";
            ShowInTaskbar = false;
            Text = "易展叮当";
            Activated += new EventHandler(frmMain_Activated);
            FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
            Load += new EventHandler(frmMain_Load);
            SizeChanged += new EventHandler(frmMain_SizeChanged);
            Leave += new EventHandler(frmMain_Leave);
            gbMain.ResumeLayout(false);
            pnlTree.ResumeLayout(false);
            cmsTree.ResumeLayout(false);
            pnlleft.ResumeLayout(false);
            ((ISupportInitialize)pbChangeUser).EndInit();
            ((ISupportInitialize)pbViewMessage).EndInit();
            ((ISupportInitialize)pbMultiUserSetting).EndInit();
            ((ISupportInitialize)pbHelp).EndInit();
            ((ISupportInitialize)pbIndexPage).EndInit();
            gbTop.ResumeLayout(false);
            gbTop.PerformLayout();
            ((ISupportInitialize)pbPhoto).EndInit();
            ((ISupportInitialize)pbLoading).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
