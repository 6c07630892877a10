/*
 * Drives the multi-user settings form against each test's own copy of the seed store. The
 * constructor logs in as admin, opens the form and pumps until its loaded state shows. So every
 * test starts with two users listed, user kefu in the edit boxes and two web sites in the tree.
 * Each test then sets controls by name and checks the grid, the store through Users, or a fresh
 * login through LogInMessage.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ODD.Tests
{
    public class MultiUsersTests : ProgramTest
    {
        private readonly frmMultiUsersSetting form;
        private readonly DataGridView users;

        public MultiUsersTests()
        {
            LogIn("admin", "admin888");
            form = new frmMultiUsersSetting();
            form.Show();
            users = Find<DataGridView>(form, "dgvUsers");
            // Loading finishes after Show returns, so these checks wait on the message loop
            // instead of reading the controls at once.
            Assert.True(PumpUntil(() => users.Rows.Count == 2 && Find<TextBox>(form, "txtUserName").Text == "kefu"
                && Find<TreeView>(form, "tvWebs").Nodes.Count == 2));
        }

        [Fact]
        public void FailedSaveSaysSo()
        {
            // Without the store file the save cannot reach its data. AnswerMessages clicks OK on
            // the resulting box so pumping can go on.
            System.IO.File.Delete(StoreFile);
            AnswerMessages("OK");
            Find<Button>(form, "btnSave").PerformClick();
            Assert.True(PumpUntil(() => Messages.Contains("无法响应,请检查网络或与供应商联系!")));
        }

        [Fact]
        public void CreatedUserLogsIn()
        {
            Find<Button>(form, "btnNew").PerformClick();
            Find<TextBox>(form, "txtUserName").Text = "zhang";
            Find<TextBox>(form, "txtNickName").Text = "小张";
            Find<TextBox>(form, "txtPassword").Text = Find<TextBox>(form, "txtPasswordAgain").Text = "zhang888";
            Find<Button>(form, "btnSave").PerformClick();
            // A third row and a read-only user-name box show that the new user was stored and
            // shown again as an existing one.
            Assert.True(PumpUntil(() => users.Rows.Count == 3 && Find<TextBox>(form, "txtUserName").ReadOnly));
            Assert.Equal("小张", Find<TextBox>(form, "txtNickName").Text);
            Assert.Null(LogInMessage("zhang", "zhang888"));
        }

        [Fact]
        public void RefusedPasswordPairIsNotStored()
        {
            AnswerMessages("OK");
            Find<TextBox>(form, "txtPassword").Text = "new888";
            Find<TextBox>(form, "txtPasswordAgain").Text = "new999";
            Find<Button>(form, "btnPassword").PerformClick();
            Assert.Equal("输入的两次密码不同，请重新输入", Messages.Single());
            Assert.Equal("", Find<TextBox>(form, "txtPassword").Text);
            // The refused pair left the stored password as it was, so the old one still logs in.
            Assert.Null(LogInMessage("kefu", "kefu888"));
        }

        [Fact]
        public void DisabledUserGetsTheLogInMessage()
        {
            Find<CheckBox>(form, "cbxIsEnable").Checked = false;
            Find<Button>(form, "btnSave").PerformClick();
            Assert.True(PumpUntil(() => !(bool)users.Rows[0].Cells["IsEnable"].Value));
            Assert.Equal("此用户暂未启用！", LogInMessage("kefu", "kefu888"));
        }

        [Fact]
        public void WebSitesOfAUserAreAssigned()
        {
            TreeView webs = Find<TreeView>(form, "tvWebs");
            webs.Nodes["2"].Checked = true;
            webs.Nodes["1"].Checked = false;
            // Ticking the tree nodes alone, with no Save click, replaces the web sites stored for
            // user id 2 with web 2 only.
            Assert.True(PumpUntil(() => Users.UserWebGetByUserId(2).Select(w => w.WebId).SequenceEqual(new[] { 2 })));
            Find<ComboBox>(form, "cbxWebName").SelectedIndex = 2;
            Assert.True(PumpUntil(() => users.Rows.Count == 1 && Find<TextBox>(form, "txtUserName").Text == "kefu"));
        }
    }
}
