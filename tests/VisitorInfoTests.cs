/*
 * UI tests for the visitor forms: each test logs in, opens a form for a fixed visitor or colleague
 * id, and waits on PumpUntil before asserting. Assertions therefore run only once the expected
 * text has appeared in the form's named controls. The profile test also checks that a save reaches
 * the visitor store and renames the tree node.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ODD.Tests
{
    public class VisitorInfoTests : ProgramTest
    {
        /// <summary>
        /// The first case is a visitor under the Chatting group and shows a visited-page line; the
        /// second is a colleague under Departments and shows a signature line.
        /// </summary>
        [Theory]
        [InlineData(1001, "Chatting", "张先生", "访问页面：价格")]
        [InlineData(2, "Departments", "客服小易", "个性签名：有问必答")]
        public void HoverCardShowsTheVisitorsLastVisitOrTheColleague(int id, string parentName, string name, string line)
        {
            LogIn("admin", "admin888");
            var card = new frmTreeLayer(300, 200, id, parentName);
            card.Show();
            Assert.True(PumpUntil(() => Find<Label>(card, "lblName").Text == name));
            Assert.Contains(line, Find<Label>(card, "lblInfo").Text);
            // The card is placed by its right edge, not its left: a first argument of 300 gives
            // Right == 300, while the second argument sets Top.
            Assert.Equal(300, card.Right);
            Assert.Equal(200, card.Top);
        }

        [Fact]
        public void ProfileShowsTheMemo_SaveReachesTheStoreAndRenamesTheTreeNode()
        {
            LogIn("admin", "admin888");
            var main = new frmMain();
            main.Show();
            TreeView tree = Find<TreeView>(main, "tvMainTree");
            // Waiting for five top-level groups and an Offline node keyed "1004" ensures the node
            // exists before it is handed to the profile form.
            Assert.True(PumpUntil(() => tree.Nodes.Count == 5 && tree.Nodes["Offline"].Nodes.ContainsKey("1004")));
            TreeNode node = tree.Nodes["Offline"].Nodes["1004"];

            var info = new frmPersonalInfo(1004, node);
            info.Show();
            Assert.True(PumpUntil(() => Find<TextBox>(info, "txtClientName").Text == "王强"));
            Assert.Equal("010-5550189", Find<TextBox>(info, "txtClientFax").Text);
            Find<TextBox>(info, "txtClientName").Text = "王建国";
            Find<TextBox>(info, "txtClientExplain").Text = "已回访";
            Find<Button>(info, "btnSave").PerformClick();
            // The form disposes itself after a save, so waiting for IsDisposed means the save
            // finished before the node and store are checked.
            Assert.True(PumpUntil(() => info.IsDisposed));

            Assert.Equal("王建国", node.Text);
            // CompanyName was never edited, so it should still hold its earlier stored value after
            // the save.
            var memo = ODDServices.VisitorRemrakGet(1004).Rows[0];
            Assert.Equal("王建国", memo["ClientName"]);
            Assert.Equal("已回访", memo["ClientExplain"]);
            Assert.Equal("京城电子", memo["CompanyName"]);
        }

        [Fact]
        public void VisitInfoShowsTheLastVisit()
        {
            LogIn("admin", "admin888");
            var visit = new frmVisitInfo(1003);
            visit.Show();
            Assert.True(PumpUntil(() => Find<TextBox>(visit, "txtIP").Text == "198.51.100.7"));
            Assert.Equal("www.search.example", Find<TextBox>(visit, "txtReferHost").Text);
            Assert.Equal("商城首页", Find<TextBox>(visit, "txtPageTitle").Text);
            Assert.Equal("电信", Find<TextBox>(visit, "txtNetWorkType").Text);
            Assert.Equal("1", Find<TextBox>(visit, "txtVisitorCount").Text);
            Assert.Equal("2024-06-03 09:52:00", Find<TextBox>(visit, "txtTimeFlag").Text);
        }

        [Fact]
        public void BrowseRecordPagesTheVisitsWithItsLinks()
        {
            LogIn("admin", "admin888");
            var record = new frmBrowseRecord(1004);
            record.Show();
            DataGridView grid = Find<DataGridView>(record, "dgvBrowseRecord");
            Label page = Find<Label>(record, "lblCurrentPage");
            // Visitor 1004 has 11 visits, so at ten rows per page the first page holds 10 and the
            // second holds 1. Previous is disabled on the first page.
            Assert.True(PumpUntil(() => page.Text == "当前1/2页"));
            Assert.Equal(10, grid.Rows.Count);
            Assert.Equal("联系我们", grid.Rows[0].Cells[0].Value);
            Assert.False(Find<LinkLabel>(record, "lklPre").Enabled);

            Click(Find<LinkLabel>(record, "lklLast"));
            Assert.True(PumpUntil(() => page.Text == "当前2/2页"));
            Assert.Single(grid.Rows);
            Assert.Equal("首页", grid.Rows[0].Cells[0].Value);
            Assert.False(Find<LinkLabel>(record, "lklNext").Enabled);

            // Going back from the last page must refill all ten rows, not keep the single row from
            // page two.
            Click(Find<LinkLabel>(record, "lklPre"));
            Assert.True(PumpUntil(() => page.Text == "当前1/2页" && grid.Rows.Count == 10));
        }
    }
}
