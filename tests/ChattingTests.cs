/*
 * Exercises the chat, chat-records, invite and transfer windows after a real login, checking
 * results in the form's controls, on the server through ODDServices, and in the member's XML
 * record file under the application path. Each window test builds a form, swaps its private
 * document fields for HtmlDoc objects by reflection so the message HTML can be set and read, shows
 * it, and pumps with PumpUntil until the work done after Show appears. The tests depend on seed
 * data for members 1001, 1002 and 1006 and for colleague 2.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DalnoVo.Utils;
using ODD.ODDWinService;
using Xunit;

namespace ODD.Tests
{
    public class ChattingTests : ProgramTest
    {
        /// <summary>
        /// Writes a private instance field by name. If the field is renamed, GetField returns null
        /// and SetValue throws, so the test fails here instead of running against the form's own
        /// document.
        /// </summary>
        private static void Set(object form, string field, object value)
        {
            form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        /// <summary>
        /// Returns the whole markup of the member's record file, named by the id followed by
        /// CharRecords.xml, so assertions can search it as text. Load throws if the file has not
        /// been written yet.
        /// </summary>
        private static string LocalRecords(int id)
        {
            var records = new XmlDocument();
            records.Load(Globals.AppPath + "/XmlFiles/ChatRecords/" + id + "CharRecords.xml");
            return records.OuterXml;
        }

        /// <summary>
        /// Uses two calls: the first asks for page 1 only to learn the page count through the ref
        /// argument, and the second reads that last page and takes its final entry. For example, if
        /// the first call sets pages to 3, the second reads page 3. Last throws when the list is
        /// empty.
        /// </summary>
        private static ChatInfo LastChat(int id)
        {
            int pages = 0;
            ODDServices.ChatGetList(id, 1, ref pages);
            return ODDServices.ChatGetList(id, pages, ref pages).Last();
        }

        [Fact]
        public void ChatWindowShowsStatePhrasesFacesAndUnread_SendStoresAndRefusesEmpty_RecordsButtonOpensRecords()
        {
            LogIn("admin", "admin888");
            var chat = new frmChatting("张先生", 1001, "1");
            HtmlDoc input = new HtmlDoc(), records = new HtmlDoc();
            // Both documents are injected before Show, so what the form writes while and after
            // loading lands in objects the test can read.
            Set(chat, "doc2", input);
            Set(chat, "docr2", records);
            chat.Show();
            // The unread visitor question in the records view and the single child of the face
            // panel are filled only after Show returns, so the test pumps messages until both
            // appear.
            Assert.True(PumpUntil(() => records.innerHTML.Contains("可以先试用吗？") && Find<Panel>(chat, "pnlFace").Controls.Count == 1));
            Assert.Equal("与 张先生(1001) 交谈中", chat.Text);
            // The first item is the placeholder prompt, followed by the three phrases for this
            // kind of chat.
            Assert.Equal(new object[] { "----请选择常用语----", "您好，请问有什么可以帮您？", "请稍等，我帮您查询一下。", "感谢您的咨询，再见！" },
                Find<ComboBox>(chat, "cbxDiction").Items.Cast<object>());
            // Once the face panel is visible, the test waits for the nested face control to hold
            // eight faces.
            Find<Panel>(chat, "pnlFace").Visible = true;
            Assert.True(PumpUntil(() => chat.Controls.Find("faceDll", true)[0].Controls[0].Controls.Count == 8));
            // Opening the window takes the unread messages off the server and saves them in the
            // local record file instead.
            Assert.Empty(ODDServices.ChatGet(1001));
            Assert.Contains("可以先试用吗？", LocalRecords(1001));

            // OK is the answer to the message box the refused send below shows.
            AnswerMessages("OK");
            // A non-breaking space plus an empty paragraph counts as empty input. The send is
            // refused, so the newest server chat is still the visitor's question.
            input.innerHTML = "&nbsp;<P></P>";
            Find<Button>(chat, "Btn_Send").PerformClick();
            Assert.Equal("可以先试用吗？", LastChat(1001).ChatMessage);

            // A real send is stored as chat type 0. It clears the input, appends the text to the
            // records view and writes a record with the operator as sender and the member as
            // receiver.
            input.innerHTML = "今天可以开通试用";
            Find<Button>(chat, "Btn_Send").PerformClick();
            Assert.Equal("今天可以开通试用", LastChat(1001).ChatMessage);
            Assert.Equal(0, LastChat(1001).ChatType);
            Assert.Equal("", input.innerHTML);
            Assert.Contains("今天可以开通试用", records.innerHTML);
            Assert.Contains("CharFrom=\"您\" CharTo=\"张先生\"", LocalRecords(1001));

            Find<Button>(chat, "btnChatRecords").PerformClick();
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmChattingRecord);
        }

        [Fact]
        public void ChatWindowWithoutRecordsViewStillSavesTheUnreadMessages()
        {
            LogIn("admin", "admin888");
            // No documents are injected here, yet the form still writes the unread messages to the
            // record file. The test waits for the file itself because it only appears once they
            // are saved.
            new frmChatting("赵先生", 1006, "1").Show();
            Assert.True(PumpUntil(() => System.IO.File.Exists(Globals.AppPath + "/XmlFiles/ChatRecords/1006CharRecords.xml")));
            Assert.Contains("我的订单什么时候发货？", LocalRecords(1006));
        }

        [Fact]
        public void MarkupInAVisitorsMessageIsCleanedInTheChatAndTheServerRecords_FacesStay()
        {
            LogIn("admin", "admin888");
            // The double-bracket markup carries a face image and a script block. Both renderings
            // must drop the script and keep the face image.
            ODDServices.ChatCreate(new ChatInfo { ChatFromId = 1001, ChatToId = 1, ChatType = 1,
                ChatMessage = "看[[img src=http://s.faces.example/oddface/1.gif]][[script]]alert(1)[[/script]]" });
            HtmlDoc chat = new HtmlDoc(), records = new HtmlDoc();
            // ChatGet renders the pending server messages into the chat document, and
            // ChatRecordsGet renders the first page of the history into the records document.
            Chatting.ChatGet(ODDServices.ChatGet(1001), chat, new WebBrowser());
            int pages = 0;
            Chatting.ChatRecordsGet(ODDServices.ChatGetList(1001, 1, ref pages), records);
            foreach (HtmlDoc doc in new[] { chat, records })
            {
                Assert.DoesNotContain("script", doc.innerHTML);
                Assert.Contains("1.gif", doc.innerHTML);
            }
        }

        [Fact]
        public void ChatWindowOpensWithItsTitleWhenTheStateLookupFails()
        {
            LogIn("admin", "admin888");
            // Removing the store file makes the member state lookup fail. The window must still
            // open and set its title.
            System.IO.File.Delete(StoreFile);
            var chat = new frmChatting("张先生", 1001, "1");
            chat.Show();
            Assert.Equal("与 张先生(1001) 交谈中", chat.Text);
        }

        [Fact]
        public void ColleagueChatShowsOwnPhrasesAndSendsColleagueChat()
        {
            LogIn("admin", "admin888");
            var chat = new frmChatting("客服小易", 2, "5");
            HtmlDoc input = new HtmlDoc { innerHTML = "赵先生的订单交给你了" };
            Set(chat, "doc2", input);
            Set(chat, "docr2", new HtmlDoc());
            chat.Show();
            // A colleague chat shows its own phrase list, which has three items including the
            // placeholder, and its send below is stored as chat type 2 instead of 0.
            Assert.Equal(3, Find<ComboBox>(chat, "cbxDiction").Items.Count);
            Find<Button>(chat, "Btn_Send").PerformClick();
            Assert.Equal(2, LastChat(2).ChatType);
        }

        [Fact]
        public void RecordsWindowShowsTheMembersLocalRecordsTwentyAPage()
        {
            LogIn("admin", "admin888");
            // Twenty-one sends fill more than one page. With 20 records a page, the first page
            // shows 20 and the pager shows page 1 of 2.
            for (int i = 1; i <= 21; i++)
                Assert.True(Chatting.SendMessage(1002, "李女士", new HtmlDoc { innerHTML = "消息" + i }, new HtmlDoc(), 0));
            var form = new frmChattingRecord(1002);
            HtmlDoc doc = new HtmlDoc();
            Set(form, "doc2", doc);
            form.Show();
            // ChattingRecordGet is private, so it is invoked by reflection after Show to render a
            // page into the injected document.
            form.GetType().GetMethod("ChattingRecordGet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            Assert.Equal(20, Regex.Matches(doc.innerHTML, ">消息\\d+<").Count);
            // The operator appears as the sender, and the newest message, number 21, is on the
            // first page.
            Assert.Contains(">您&nbsp;&nbsp;", doc.innerHTML);
            Assert.Contains(">消息21<", doc.innerHTML);
            Assert.Equal("当前页1/2", Find<Label>(form, "lblCurrentPage").Text);
            Assert.True(Find<LinkLabel>(form, "lklNext").Enabled);
        }

        [Fact]
        public void InviteDefaultsToTheWebSitesInviteMessage_IsStored_EmptyIsRefused()
        {
            LogIn("admin", "admin888");
            var invite = new frmInviteChatting(1002, "李女士");
            invite.Show();
            TextBox text = Find<TextBox>(invite, "txtInviteMessage");
            // The invite text box is filled with the site's default invite message after Show, so
            // the test waits for it.
            Assert.True(PumpUntil(() => text.Text == "您好，我是在线客服，需要帮忙吗？"));

            AnswerMessages("OK");
            // A message made only of whitespace is refused and leaves the form open. A real
            // message closes the form and adds one Invites row.
            text.Text = " ";
            Find<Button>(invite, "btnSend").PerformClick();
            Assert.False(invite.IsDisposed);
            text.Text = "欢迎咨询";
            Find<Button>(invite, "btnSend").PerformClick();
            Assert.True(invite.IsDisposed);

            var store = new DataSet();
            store.ReadXml(StoreFile);
            DataRow row = store.Tables["Invites"].Rows.Cast<DataRow>().Single();
            // Visitor 1002, site 1, user 1 (the admin account logged in above) and the typed text
            // are stored.
            Assert.Equal(new object[] { 1002, 1, 1, "欢迎咨询" }, new[] { row["VisitorId"], row["WebId"], row["UserId"], row["Message"] });
        }

        [Fact]
        public void ChangeDialogMenuOpensTransferForTheChattingVisitor_CommitStoresTheColleagues()
        {
            LogIn("admin", "admin888");
            var main = new frmMain();
            main.Show();
            TreeView tree = Find<TreeView>(main, "tvMainTree");
            MenuStrip menu = Find<MenuStrip>(main, "msMainMenu");
            ToolStripItem changeDialog = null;
            // Waits for the five tree groups, member 1001 under Chatting, and a ChangeDialog item
            // in the drop-down of any top menu. The assignment inside the condition keeps the item
            // that was found.
            Assert.True(PumpUntil(() => tree.Nodes.Count == 5 && tree.Nodes["Chatting"].Nodes["1001"] != null && (changeDialog = menu.Items
                .Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Find("ChangeDialog", false)).FirstOrDefault()) != null));
            Assert.False(changeDialog.Enabled);
            // Raises the tree's protected click handler as a left click on member 1001. That
            // selection is what enables ChangeDialog.
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(tree.Nodes["Chatting"].Nodes["1001"], MouseButtons.Left, 1, 0, 0) });
            Assert.True(changeDialog.Enabled);

            changeDialog.PerformClick();
            Form transfer = Application.OpenForms.Cast<Form>().Single(f => f is frmDialogChange);
            TreeView users = Find<TreeView>(transfer, "treeView1");
            Assert.True(PumpUntil(() => users.Nodes.Count == 1));
            Assert.Equal("客服小易", users.Nodes["2"].Text);
            Assert.False(users.Nodes["2"].Checked);
            // Checking colleague 2 and answering the confirmation with Yes lets the commit store
            // the id "2" in the visitor memo's ChangeChatUsers.
            users.Nodes["2"].Checked = true;
            AnswerMessages("Yes");
            Find<Button>(transfer, "Btn_DialogChangeCommit").PerformClick();
            Assert.True(transfer.IsDisposed);
            Assert.Equal("2", ODDServices.VisitorMemoGet(1001).Rows[0]["ChangeChatUsers"]);
        }
    }
}
