/*
 * Checks three record views: the left-message form, the chat records saved locally and the chat
 * records kept by the service. Tests seed data through Chatting or ODDServices and open a form.
 * Where no public control raises a private handler or field, the test reaches it by reflection.
 * HtmlDoc instances serve as the browser documents so the rendered HTML can be read. Answer closes
 * the modal dialogs that open while a click runs or the test pumps.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalnoVo.Utils;
using mshtml;
using ODD.ODDWinService;
using Xunit;

namespace ODD.Tests
{
    public class RecordsTests : ProgramTest
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Answers the modal dialogs that open while the test pumps, one answer each, in turn.
        /// </summary>
        private static void Answer(params DialogResult[] answers)
        {
            // Runs on a 100 ms timer, so it also fires inside a dialog's own modal loop before
            // PerformClick returns. last keeps a dialog that is closing but still listed from
            // taking a second answer. Once every answer is used the timer is disposed, so next
            // never runs past the array, and any further dialog stays open.
            int next = 0;
            Form last = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f != last);
                if (dialog == null)
                    return;
                last = dialog;
                dialog.DialogResult = answers[next++];
                if (next == answers.Length)
                    timer.Dispose();
            };
            timer.Start();
        }

        private static void Click(Form form, TreeNode node)
        {
            // Setting SelectedNode raises no NodeMouseClick, so the private handler is called
            // directly with a single left click on the node.
            form.GetType().GetMethod("tvRecordUsers_NodeMouseClick", Private)
                .Invoke(form, new object[] { node.TreeView, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
        }

        [Fact]
        public void Messages_ReadFilterAndPages_ReadFlagAndDeleteReachTheStore()
        {
            LogIn("admin", "admin888");
            var form = new frmMessages();
            form.Show();
            Label count = Find<Label>(form, "lblMessageCount");
            Assert.True(PumpUntil(() => count.Text == "共15条记录" && Find<TextBox>(form, "txtSuject").Text == "安装求助"));
            Find<ComboBox>(form, "cbIsRead").SelectedIndex = 2;
            DataGridView grid = Find<DataGridView>(form, "dgvMessages");
            // Index 2 of the read-state filter widens the list to 22 messages. At 20 rows a page
            // that makes two pages: 20 rows now, and the next link enabled.
            Assert.True(PumpUntil(() => count.Text == "共22条记录" && grid.Rows.Count == 20));
            Assert.Equal("当前1/2页", Find<Label>(form, "lblCurrentPage").Text);
            Assert.True(Find<LinkLabel>(form, "lblNext").Enabled);

            // Control.OnClick is invoked virtually, so the check box handles it as a user click,
            // and the current message, 22, becomes read in the store.
            typeof(Control).GetMethod("OnClick", Private).Invoke(Find<CheckBox>(form, "cbxReadState"), new object[] { EventArgs.Empty });
            Assert.True(PumpUntil(() => ODDServices.MessageGetById(22).IsRead));
            // Deleting raises two dialogs in turn: Yes answers the first and OK the second.
            Answer(DialogResult.Yes, DialogResult.OK);
            Find<Button>(form, "btnDeleteRecords").PerformClick();
            Assert.True(PumpUntil(() => count.Text == "共21条记录"));
            Assert.Null(ODDServices.MessageGetById(22));

            // With the store gone, the reload caused by the filter change shows the failure
            // message, which AnswerMessages collects.
            File.Delete(StoreFile);
            AnswerMessages("OK");
            Find<ComboBox>(form, "cbIsRead").SelectedIndex = 0;
            Assert.True(PumpUntil(() => Messages.Contains("无法响应,请检查网络或与供应商联系!")));
        }

        [Fact]
        public void LocalRecords_PageOfSavedChats_ExportCopiesTheSelectedVisitorsFile()
        {
            LogIn("admin", "admin888");
            var records = new HtmlDoc();
            // SendMessage writes each line to the local file of the given visitor id, 1004 twice
            // and 1001 once, all through the same records document.
            foreach (string text in new[] { "第一句", "第二句" })
                Assert.True(Chatting.SendMessage(1004, "王经理", new HtmlDoc { innerHTML = text }, records, 0));
            Assert.True(Chatting.SendMessage(1001, "张先生", new HtmlDoc { innerHTML = "你好" }, records, 0));
            int pages;
            DataTable page = Chatting.ChatRecordDataSourceGet(1004, 1, out pages);
            Assert.Equal(1, pages);
            // Rows come newest first, so the second line sent heads the page.
            Assert.Equal(new[] { "第二句", "第一句" }, page.Rows.Cast<DataRow>().Select(r => (string)r["CharMessage"]));

            var form = new frmChatRecordsForLocal();
            form.Show();
            TreeView tree = Find<TreeView>(form, "tvRecordUsers");
            Button saveAs = Find<Button>(form, "btnChatRecordsSaveAs");
            Assert.True(PumpUntil(() => tree.Nodes.Count == 3 && saveAs.Visible));
            tree.SelectedNode = tree.Nodes["1004"];
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            ((FolderBrowserDialog)typeof(frmChatRecordsForLocal).GetField("folderBrowserDialog1", Private).GetValue(form)).SelectedPath = folder;
            // Export is expected to raise three dialogs, answered No, OK, OK, and to copy only
            // visitor 1004's file into the chosen folder.
            Answer(DialogResult.No, DialogResult.OK, DialogResult.OK);
            saveAs.PerformClick();
            Assert.Equal(new[] { "1004CharRecords.xml" }, Directory.GetFiles(folder).Select(Path.GetFileName));

            // With a stray file in the records folder, exporting the node that is neither 1001 nor
            // 1004 takes two dialogs and adds nothing to the folder.
            File.WriteAllText(Path.Combine(Globals.AppPath, "XmlFiles", "ChatRecords", "readme.txt"), "");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Name != "1001" && n.Name != "1004");
            Answer(DialogResult.No, DialogResult.OK);
            saveAs.PerformClick();
            Assert.Single(Directory.GetFiles(folder));
            Directory.Delete(folder, true);

            // Twenty more lines bring visitor 1004 to 22, which is two pages. The HtmlDoc put into
            // doc2 gives the page view a document to write to. Clicking visitor 1001 afterwards
            // resets paging to its one page.
            for (int i = 0; i < 20; i++)
                Chatting.SendMessage(1004, "王经理", new HtmlDoc { innerHTML = "又一句" }, records, 0);
            typeof(frmChatRecordsForLocal).GetField("doc2", Private).SetValue(form, new HtmlDoc());
            Click(form, tree.Nodes["1004"]);
            Click(Find<LinkLabel>(form, "lblNext"));
            Assert.Equal("当前页2/2", Find<Label>(form, "lblCurrentPage").Text);
            Click(form, tree.Nodes["1001"]);
            Assert.Equal("当前页1/1", Find<Label>(form, "lblCurrentPage").Text);
        }

        [Fact]
        public void ServerRecords_NamelessVisitorByGuid_PagesOfTwenty()
        {
            // Blanking the seeded visitor name in the store text before login makes the tree label
            // visitor 1004 by its guid.
            File.WriteAllText(StoreFile, File.ReadAllText(StoreFile).Replace("VisitorName=\"王经理\"", "VisitorName=\"\""));
            LogIn("admin", "admin888");
            for (int i = 1; i <= 20; i++)
                ODDServices.ChatCreate(new ChatInfo { ChatFromId = 1, ChatToId = 1004, ChatMessage = "第" + i + "句" });
            var form = new frmChatRecordsForServer();
            form.Show();
            TreeView tree = Find<TreeView>(form, "tvRecordUsers");
            Assert.True(PumpUntil(() => tree.Nodes.Count == 3));
            Assert.Equal("6f1c2a40-0004-4c1e-9a55-3d2b1e000004", tree.Nodes["1004"].Text);

            var doc = new HtmlDoc();
            typeof(frmChatRecordsForServer).GetField("doc2", Private).SetValue(form, doc);
            Click(form, tree.Nodes["1004"]);
            // Twenty added chats plus the seeded ones overflow a twenty-row page. Page 1 holds the
            // nineteenth added line but not the twentieth, which falls on page 2.
            Assert.True(PumpUntil(() => Find<Label>(form, "lblCurrentPage").Text == "当前页1/2"));
            Assert.Contains("第19句", doc.innerHTML);
            Assert.DoesNotContain("第20句", doc.innerHTML);
            Click(Find<LinkLabel>(form, "lblNext"));
            Assert.True(PumpUntil(() => Find<Label>(form, "lblCurrentPage").Text == "当前页2/2"));
            Click(form, tree.Nodes["1001"]);
            Assert.True(PumpUntil(() => Find<Label>(form, "lblCurrentPage").Text == "当前页1/1"));
        }
    }
}
