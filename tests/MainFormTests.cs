using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ODD.Tests
{
    public class MainFormTests : ProgramTest
    {
        private static string[] Members(TreeNode group)
        {
            return group.Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void TreeShowsTheSeedVisitorsInTheirGroups_HeaderAndMenuFollow()
        {
            LogIn("admin", "admin888");
            var main = new frmMain();
            main.Show();
            TreeView tree = Find<TreeView>(main, "tvMainTree");
            MenuStrip menu = Find<MenuStrip>(main, "msMainMenu");
            Assert.True(PumpUntil(() => tree.Nodes.Count == 5 && tree.Nodes[4].Text.EndsWith("(1)") && menu.Items.Count == 6));

            Assert.Equal(new[] { "1001", "1006" }, Members(tree.Nodes["Chatting"]));
            Assert.Equal(new[] { "1002", "1003" }, Members(tree.Nodes["Online"]));
            Assert.Equal(new[] { "1004", "1005" }, Members(tree.Nodes["Offline"]));
            Assert.Equal(new[] { "2" }, Members(tree.Nodes["Departments"]));
            Assert.Equal("聊天成员(2)", tree.Nodes[0].Text);
            Assert.Equal("系统", menu.Items[0].Text);
            Assert.True(PumpUntil(() => Find<Label>(main, "lblStat").Text == "管理员 -- 在线"));
            Assert.Equal("欢迎咨询易展产品", Find<LinkLabel>(main, "lklExplain").Text);
        }
    }
}
