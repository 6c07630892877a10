/*
 * Drives the main window after login: the five-group member tree, the status label, the tray and
 * server menus that set the operator's online state, timed refreshes that move visitors between
 * groups, unread messages, forced logout and client deletion. ShowMain logs in, shows frmMain and
 * pumps until the tree, headers and menus are filled, and most tests start from it. Tests then
 * change the shared store through UseStore or the service and wait for the window to follow. Menu
 * and tree clicks go through protected or private handlers by reflection.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DalnoVo.Utils;
using Xunit;

namespace ODD.Tests
{
    public class MainFormTests : ProgramTest
    {
        /// <summary>
        /// ShowMain sets these two fields, so each test that uses them calls it first.
        /// </summary>
        private frmMain main;
        private TreeView tree;

        private static string[] Members(TreeNode group)
        {
            // Sorting the names lets group membership be compared whatever order the nodes were
            // added in.
            return group.Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// Logs in and opens the main window as frmLogin does, until its tree and menu are filled.
        /// </summary>
        private void ShowMain(string userName, string password)
        {
            LogIn(userName, password);
            main = new frmMain();
            main.Show();
            tree = Find<TreeView>(main, "tvMainTree");
            MenuStrip menu = Find<MenuStrip>(main, "msMainMenu");
            // The load is complete when the tree has five top nodes, the last node's text ends
            // with its count in parentheses, the first node's text is longer than four characters,
            // and the menu bar has six items.
            Assert.True(PumpUntil(() => tree.Nodes.Count == 5 && tree.Nodes[4].Text.EndsWith(")") && tree.Nodes[0].Text.Length > 4 && menu.Items.Count == 6));
        }

        /// <summary>
        /// Clicks a menu item as its menu does (a menu that is not open does not raise ItemClicked under Mono).
        /// </summary>
        private static void ClickMenu(ToolStrip menu, string item)
        {
            MethodInfo clicked = typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance);
            // The item is looked up by Name in menu.Items, so only direct items of that strip can
            // be clicked this way.
            clicked.Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items[item]) });
        }

        private int StoredState(int userId)
        {
            // Reads the operator's OnlineState from the Users table in the store. The tests expect
            // 1 for online, 3 for hidden and 4 for offline.
            return Convert.ToInt32(ReadStore().Tables["Users"].Select("UserId = " + userId)[0]["OnlineState"]);
        }

        private void SetVisitorState(int visitorId, int state)
        {
            // Changes a visitor's OnlineState directly in the store so the next tree refresh picks
            // it up. Indexing [0] throws if the id is not there.
            UseStore(ds => ds.Tables["Visitors"].Select("VisitorId = " + visitorId)[0]["OnlineState"] = state);
        }

        [Fact]
        public void TreeShowsTheSeedVisitorsInTheirGroups_HeaderAndMenuFollow()
        {
            ShowMain("admin", "admin888");
            Assert.Equal(new[] { "1001", "1006" }, Members(tree.Nodes["Chatting"]));
            Assert.Equal(new[] { "1002", "1003" }, Members(tree.Nodes["Online"]));
            Assert.Equal(new[] { "1004", "1005" }, Members(tree.Nodes["Offline"]));
            Assert.Equal(new[] { "2" }, Members(tree.Nodes["Departments"]));
            Assert.Equal("聊天成员(2)", tree.Nodes[0].Text);
            Assert.Equal("系统", Find<MenuStrip>(main, "msMainMenu").Items[0].Text);
            Assert.True(PumpUntil(() => Find<Label>(main, "lblStat").Text == "管理员 -- 在线"));
            Assert.Equal("欢迎咨询易展产品", Find<LinkLabel>(main, "lklExplain").Text);
        }

        [Fact]
        public void OnlineStateChangesFromTheTrayMenuAndTheServerMenu()
        {
            ShowMain("admin", "admin888");
            ContextMenuStrip tray = main.GetNotifyIconRight();
            ClickMenu(tray, "HIDEONLINE");
            Assert.True(PumpUntil(() => StoredState(1) == 3));
            Assert.Equal("管理员 -- 隐身", Find<Label>(main, "lblStat").Text);

            // GetMenuClick is static and takes the command name as its second argument. Offline
            // stores 4 and relabels the status, and Online stores 1.
            MainForms.GetMenuClick("", "Offline");
            Assert.True(PumpUntil(() => StoredState(1) == 4));
            Assert.Equal("管理员 -- 离线", Find<Label>(main, "lblStat").Text);
            MainForms.GetMenuClick("", "Online");
            Assert.True(PumpUntil(() => StoredState(1) == 1));

            // With the store file deleted, UpdateOnLineState has nothing to read. The test only
            // requires that the call does not throw.
            File.Delete(StoreFile);
            MainForms.UpdateOnLineState();
        }

        [Fact]
        public void TreeRefreshMovesVisitorsBetweenGroupsAsTheirStatesChange()
        {
            ShowMain("admin", "admin888");
            ConfigInfo.IsConnectedNet = false;
            // Runs one tree timer tick with the network flag off, then pumps for 500 ms before the
            // flag goes back on and the visitor states change.
            typeof(frmMain).GetMethod("tmrUserTree_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
            PumpUntil(() => false, 500);
            ConfigInfo.IsConnectedNet = true;
            // Visitor 1002 goes from online to state 4 and 1004 from offline to state 2. After the
            // refresh, Online keeps only 1003, Chatting grows to three, and Offline shows two
            // members in its header.
            SetVisitorState(1002, 4);
            SetVisitorState(1004, 2);
            Assert.True(PumpUntil(() => Members(tree.Nodes["Offline"]).Contains("1002") && Members(tree.Nodes["Chatting"]).Length == 3));
            Assert.Equal(new[] { "1003" }, Members(tree.Nodes["Online"]));
            Assert.Equal(new[] { "1001", "1004", "1006" }, Members(tree.Nodes["Chatting"]));
            Assert.Equal("不在线成员(2)", tree.Nodes["Offline"].Text);
        }

        [Fact]
        public void NewChatMessageMarksItsSenderAndOpensTheChatWhenAutomaticOpeningIsSet()
        {
            ShowMain("admin", "admin888");
            // With automatic opening set, the pending message from 1001 opens its chat window, and
            // 1001 is then removed from VisitorIdList.
            ConfigInfo.AutoOpen = true;
            Assert.True(PumpUntil(() => Application.OpenForms.OfType<frmChatting>().Any(f => f.Text == "与 张先生(1001) 交谈中")));
            Assert.True(PumpUntil(() => !ConfigInfo.VisitorIdList.Contains("1001")));
        }

        [Fact]
        public void UnreadLeaveMessagesShowTheNoticeThatOpensTheLeaveMessages()
        {
            ShowMain("admin", "admin888");
            TaskBar notice = Application.OpenForms.OfType<TaskBar>().Single();
            // The notice exists from startup. The test waits for it to be hidden and then shown
            // again, which happens when unread leave messages are found.
            Assert.True(PumpUntil(() => !notice.Visible));
            Assert.True(PumpUntil(() => notice.Visible));
            // A left press and release five pixels inside the content area act as a click on the
            // notice and open one frmMessages.
            Point content = notice.ContentRectangle.Location + new Size(5, 5);
            MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo up = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
            down.Invoke(notice, new object[] { new MouseEventArgs(MouseButtons.Left, 1, content.X, content.Y, 0) });
            up.Invoke(notice, new object[] { new MouseEventArgs(MouseButtons.Left, 1, content.X, content.Y, 0) });
            Assert.Single(Application.OpenForms.OfType<frmMessages>());
        }

        [Fact]
        public void LoggedInElsewhereShowsTheMessageAndGoesBackToTheLoginWindow()
        {
            ShowMain("kefu", "kefu888");
            string ticket = ConfigInfo.Ticket;
            // A second UserLogin for user 2 through the service makes the logged-in window show
            // the logged-elsewhere message once, dispose itself and set frmLogin as the next form.
            new ODD.ODDWinService.ODDWin().UserLogin(2, 1, "00-11-22-33-44-55", "", "", 10, out ticket);
            AnswerMessages("OK");
            Assert.True(PumpUntil(() => MessageShow.NextForm is frmLogin));
            Assert.Equal("您的叮当帐号已在别处登录，您已被迫下线。", Messages.Single());
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void ChangeUserEndsTheMainWindowLogsOutAndOpensTheLoginWindow()
        {
            ShowMain("admin", "admin888");
            MethodInfo click = typeof(frmMain).GetMethod("pbChangeUser_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            // Change user sets frmLogin as the next form at once, then the window hides and the
            // operator is stored as offline (4).
            click.Invoke(main, new object[] { null, EventArgs.Empty });
            Assert.IsType<frmLogin>(MessageShow.NextForm);
            Assert.True(PumpUntil(() => !main.Visible));
            Assert.Equal(4, StoredState(1));
        }

        [Fact]
        public void TreeMenuExpandsAndCollapsesAll()
        {
            ShowMain("admin", "admin888");
            ContextMenuStrip menu = tree.ContextMenuStrip;
            ClickMenu(menu, "allExpand");
            // Only groups that have children are checked, since an empty node has nothing to
            // expand.
            Assert.True(tree.Nodes.Cast<TreeNode>().Where(n => n.Nodes.Count > 0).All(n => n.IsExpanded));
            ClickMenu(menu, "allNarrow");
            Assert.True(tree.Nodes.Cast<TreeNode>().Where(n => n.Nodes.Count > 0).All(n => !n.IsExpanded));
        }

        private void ClickNodeMenu(TreeNode node, string item)
        {
            // The form's own right-click handler runs first, because the node's context menu is
            // read only after it has run.
            MethodInfo select = typeof(frmMain).GetMethod("tvMainTree_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            select.Invoke(main, new object[] { tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 0, 0) });
            ClickMenu(node.ContextMenuStrip, item);
        }

        [Fact]
        public void DeletingAnOfflineClientHidesItAndItsRecentChatAndRecords()
        {
            ShowMain("admin", "admin888");
            AnswerMessages("Yes");
            // Sending a message to offline client 1004 puts it in the recent-chats group, so the
            // second delete below has a recent entry to remove. Yes answers every confirmation.
            ClickNodeMenu(tree.Nodes["Offline"].Nodes["1004"], "SendMessage");
            Assert.True(PumpUntil(() => tree.Nodes["ChattingRecent"].Nodes.ContainsKey("1004")));
            string records = Globals.AppPath + "/XmlFiles/ChatRecords/1004CharRecords.xml";
            Globals.DirectoryFind(Path.GetDirectoryName(records), true);
            // Writes a record file for 1004 so its removal by the later delete can be seen.
            File.WriteAllText(records, "<XmlRoot />");
            Assert.True(File.Exists(records));

            // Deleting from the Offline group asks for confirmation with the client's name,
            // removes the node and removes the client from the server's visitor list.
            ClickNodeMenu(tree.Nodes["Offline"].Nodes["1004"], "DeleteClient");
            Assert.Equal("是否确定删除客户：王经理", Messages.Last());
            Assert.False(tree.Nodes["Offline"].Nodes.ContainsKey("1004"));
            Assert.True(PumpUntil(() => ODDServices.GetVisitorListById(false).Select("VisitorId = 1004").Length == 0));

            // Deleting the same client from the recent group removes its record file, its node and
            // its entry in ChattingRecent.xml.
            ClickNodeMenu(tree.Nodes["ChattingRecent"].Nodes["1004"], "DeleteClient");
            Assert.True(PumpUntil(() => !File.Exists(records)));
            Assert.False(tree.Nodes["ChattingRecent"].Nodes.ContainsKey("1004"));
            Assert.DoesNotContain("1004", File.ReadAllText(Globals.AppPath + "/XmlFiles/ChattingRecent.xml"));
        }

        [Fact]
        public void OpeningAChatRecordsItInRecentChatsForTheNextStart()
        {
            ShowMain("admin", "admin888");
            Assert.True(PumpUntil(() => ConfigInfo.VisitorIdList.Count >= 2));
            ClickNodeMenu(tree.Nodes["Online"].Nodes["1002"], "SendMessage");
            Assert.True(PumpUntil(() => tree.Nodes["ChattingRecent"].Nodes.ContainsKey("1002")));
            Assert.Single(Application.OpenForms.OfType<frmChatting>());
            // ChattingRecentGet reads back the saved recent list, with the visitor id stored as a
            // long in NodeName and the display name in NodeText.
            DataTable recent = Chatting.ChattingRecentGet();
            Assert.Equal(1002L, recent.Rows[0]["NodeName"]);
            Assert.Equal("李女士", recent.Rows[0]["NodeText"]);
        }

        [Fact]
        public void MenuCommandsThatCannotStartTheirProgramSayWhy()
        {
            AnswerMessages("OK");
            // No login is needed. Each program that cannot be started gets its own message, and
            // the messages are collected in call order.
            MainForms.GetMenuClick("", "Calculator");
            MainForms.GetMenuClick("", "CleanDisk");
            Assert.Equal(new[] { "无法打开计算器", "无法打开磁盘清理器" }, Messages);
        }
    }
}
