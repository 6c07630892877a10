/*
 * Opens each settings form through MainForms.GetMenuClick, as the server menu does, then changes
 * it by control name and saves. Results are read back from three places: ConfigInfo in memory,
 * ODDConfig.xml through Config, and the store through Users or ODDServices. ProgramTest copies the
 * shipped XML files and a fresh store for each test, so every test starts from the shipped
 * settings. Some tests also open frmMain to check that its header or colour follows a save.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DalnoVo.Utils;
using ODD.ODDWinService;
using Xunit;

namespace ODD.Tests
{
    public class SettingsTests : ProgramTest
    {
        /// <summary>
        /// Opens a form as the server menu does.
        /// </summary>
        private static T Open<T>(string menuKey) where T : Form
        {
            // Single fails the test if the menu key opened no form of type T or left more than one
            // open.
            MainForms.GetMenuClick("", menuKey);
            return Application.OpenForms.OfType<T>().Single();
        }

        private static string Config(string xPath)
        {
            var config = new XmlDocument();
            config.Load(Globals.AppPath + "/XmlFiles/ODDConfig.xml");
            // The path is relative to XmlRoot/configuration and has to select an attribute, since
            // Value is null for an element node. A path that matches nothing makes
            // SelectSingleNode return null, and the call then throws.
            return config.SelectSingleNode("XmlRoot/configuration/" + xPath).Value;
        }

        [Fact]
        public void SettingOftenSavesNameExplanationSwitchesAndSound_HeaderFollows()
        {
            LogIn("admin", "admin888");
            var main = new frmMain();
            main.Show();
            // Waiting here lets frmMain finish loading the explanation from the store before the
            // settings form changes it.
            Assert.True(PumpUntil(() => Find<LinkLabel>(main, "lklExplain").Text == "欢迎咨询易展产品"));
            var form = Open<frmSettingOften>("SettingOften");
            Assert.Equal("管理员", Find<TextBox>(form, "txtNickName").Text);
            Find<TextBox>(form, "txtNickName").Text = "小管";
            Find<TextBox>(form, "txtPersonalExplanation").Text = "新的说明";
            Find<CheckBox>(form, "cbxIsTopSide").Checked = true;
            Find<CheckBox>(form, "cbxAutoLogin").Checked = true;
            Find<CheckBox>(form, "cbxAutoOpen").Checked = true;
            string wav = Globals.AppPath + "/Sounds/Global.wav";
            Find<TextBox>(form, "txtSoundFilePath").Text = wav;
            Find<Button>(form, "btnSave").PerformClick();
            // A successful save closes and disposes the form, so disposal marks the end of the
            // save.
            Assert.True(PumpUntil(() => form.IsDisposed));

            // The header joins the new nickname with the online state.
            Assert.Equal("小管 -- 在线", Find<Label>(main, "lblStat").Text);
            Assert.Equal("新的说明", Find<LinkLabel>(main, "lklExplain").Text);
            DataRow user = Users.GetUserById(false).Rows[0];
            Assert.Equal(new object[] { "小管", "新的说明" }, new[] { user["NickName"], user["PersonalExplanation"] });
            Assert.True(ConfigInfo.IsTopSide && ConfigInfo.AutoLogin && ConfigInfo.AutoOpen);
            // Each switch is checked both in memory and as written to ODDConfig.xml.
            Assert.Equal(new[] { "True", "True", "True" },
                new[] { Config("SystemVariable/@IsTopSide"), Config("AutoLogin/@Login"), Config("ChatRoomAutoOpen/@AutoOpen") });
            Assert.Equal(wav, Globals.NewChattingSoundFileGet());
        }

        [Fact]
        public void SettingOftenSavedUnchangedLeavesTheSwitchesOff()
        {
            LogIn("admin", "admin888");
            var form = Open<frmSettingOften>("SettingOften");
            Find<Button>(form, "btnSave").PerformClick();
            Assert.True(PumpUntil(() => form.IsDisposed));

            Assert.False(ConfigInfo.IsTopSide || ConfigInfo.AutoLogin || ConfigInfo.AutoOpen);
            // Saving untouched writes False for all three switches and 0 as the new-chat sound
            // type.
            Assert.Equal(new[] { "False", "False", "False", "0" }, new[] { Config("SystemVariable/@IsTopSide"),
                Config("AutoLogin/@Login"), Config("ChatRoomAutoOpen/@AutoOpen"), Config("SoundFilePath/NewChat/@type") });
        }

        [Fact]
        public void WinFormSettingSavesTheStyle_MainWindowTakesItsColour()
        {
            LogIn("admin", "admin888");
            var main = new frmMain();
            main.Show();
            var form = Open<frmWinFormSetting>("ODDWinFormSetting");
            ComboBox styles = Find<ComboBox>(form, "cbxStyle");
            // The style list fills after Show, so the test waits for all 8 styles with the first
            // selected.
            Assert.True(PumpUntil(() => styles.Items.Count == 8));
            Assert.Equal(0, styles.SelectedIndex);
            styles.SelectedIndex = 2;
            Find<Button>(form, "btnSave").PerformClick();
            Assert.True(PumpUntil(() => form.IsDisposed));

            // ToArgb compares only the colour value, whereas Color equality also compares names.
            // Index 2 is the third style, so the skin becomes ODDSkin3 and style 3 is flagged in
            // use.
            Assert.True(PumpUntil(() => main.BackColor.ToArgb() == Color.FromArgb(224, 240, 224).ToArgb()));
            Assert.Equal("ODDSkin3", ConfigInfo.SkinsName);
            Assert.Equal("ODDSkin3", Config("SkinsName/@SkinsName"));
            Assert.Equal("1", ODDServices.StyleGet(ConfigInfo.UserId, 1).Single(s => s.StyleId == 3).IsUsing);
        }

        [Fact]
        public void ChangePhotoStoresTheChosenPhoto()
        {
            LogIn("admin", "admin888");
            var form = Open<frmChangePhoto>("ChangePhoto");
            DataGridView photos = Find<DataGridView>(form, "dgvPhotos");
            Assert.True(PumpUntil(() => photos.Rows.Count == 5));
            // Five photos load with the first current. Choosing row 2 stores the third photo's
            // path.
            Assert.Equal(0, photos.CurrentRow.Index);
            photos.CurrentCell = photos.Rows[2].Cells[0];
            Find<Button>(form, "btnSave").PerformClick();
            Assert.True(PumpUntil(() => form.IsDisposed));

            Assert.Equal("Images/Photos/3.gif", ConfigInfo.PhotoPath);
            Assert.Equal("Images/Photos/3.gif", Users.GetUserById(false).Rows[0]["PhotoPath"]);
        }

        [Fact]
        public void ChangePhotoDeletesOnlyTheUsersOwnPhoto()
        {
            LogIn("admin", "admin888");
            var form = Open<frmChangePhoto>("ChangePhoto");
            DataGridView photos = Find<DataGridView>(form, "dgvPhotos");
            Button delete = Find<Button>(form, "btnDelete");
            Assert.True(PumpUntil(() => photos.Rows.Count == 5));
            // Delete is off on row 0 and turns on at row 4. Once that row is deleted, the four
            // photos left are all marked system.
            Assert.False(delete.Enabled);
            photos.CurrentCell = photos.Rows[4].Cells[0];
            Assert.True(delete.Enabled);
            delete.PerformClick();

            Assert.True(PumpUntil(() => photos.Rows.Count == 4));
            Assert.All(ODDServices.PhotoGet(), p => Assert.Equal("1", p.IsSystem));
        }

        [Fact]
        public void DictionsSettingAddsEditsAndDeletes_ChatPhrasesFollow()
        {
            LogIn("admin", "admin888");
            var form = Open<frmDictionsSetting>("DictionSet");
            DataGridView dictions = Find<DataGridView>(form, "dgvDictions");
            TextBox diction = Find<TextBox>(form, "txtDiction");
            Assert.True(PumpUntil(() => dictions.Rows.Count == 2));
            diction.Text = "新的常用语";
            Find<Button>(form, "btnAdd").PerformClick();
            Assert.True(PumpUntil(() => dictions.Rows.Count == 3));
            // Selecting row 0 loads its text into the edit box, and Update then rewrites that row.
            dictions.Rows[0].Selected = true;
            Assert.Equal("请留下您的联系方式，我们会尽快回复。", diction.Text);
            diction.Text = "改过的常用语";
            Find<Button>(form, "btnUpdate").PerformClick();
            Assert.True(PumpUntil(() => (string)dictions.Rows[0].Cells[0].Value == "改过的常用语"));
            dictions.Rows[1].Selected = true;
            Find<Button>(form, "btnDelete").PerformClick();
            Assert.True(PumpUntil(() => dictions.Rows.Count == 2));

            var chatPhrases = new ComboBox();
            // CommonWordGet fills the chat combo with a placeholder first and then the phrases,
            // which shows that the add, update and delete reached the store.
            Chatting.CommonWordGet(chatPhrases, 0, 3);
            Assert.Equal(new[] { "----请选择常用语----", "改过的常用语", "新的常用语" }, chatPhrases.Items.Cast<string>());
        }

        [Fact]
        public void WebFormSettingSavesTheChosenWebSite_AdvertButtonOpensAdvSetting()
        {
            LogIn("admin", "admin888");
            var form = Open<frmWebFormSetting>("ODDWebFormSetting");
            TextBox initMessage = Find<TextBox>(form, "txtInitMessage");
            ComboBox positions = Find<ComboBox>(form, "cbxFloatPosition"), styles = Find<ComboBox>(form, "cbxClientStyle");
            // The first web site loads at once. Choosing index 1 of cbxWebName then loads web 2's
            // own message, position and style.
            Assert.True(PumpUntil(() => initMessage.Text.StartsWith("您好，欢迎光临易展科技") && styles.SelectedIndex == 0));
            Find<ComboBox>(form, "cbxWebName").SelectedIndex = 1;
            Assert.True(PumpUntil(() => initMessage.Text == "欢迎光临易展商城！" && styles.SelectedIndex == 1));
            Assert.Equal(1, positions.SelectedIndex);
            initMessage.Text = "商城欢迎您";
            Find<CheckBox>(form, "cbxAutoInvite").Checked = false;
            positions.SelectedIndex = 3;
            styles.SelectedIndex = 2;
            Find<CheckBox>(form, "cbxEnable").Checked = false;
            Find<Button>(form, "btnAdvSetting").PerformClick();
            // The advanced form is found as soon as the click returns, so it opens modeless and
            // the settings form stays usable.
            Assert.Single(Application.OpenForms.OfType<frmAdvSetting>());
            Find<Button>(form, "btnSave").PerformClick();
            Assert.True(PumpUntil(() => form.IsDisposed));

            WebInfo web = ODDServices.WebGet(2, 1);
            Assert.Equal(new object[] { "商城欢迎您", true, false, 4, 11, false }, new object[] { web.InitMessage,
                web.IsInitMessageEnable, web.IsAutoInviteEnable, web.FloatPositionId, web.ClientStyleId, web.IsEnable });
            // Only web 2 is rewritten; web 1 keeps its enabled flag.
            Assert.True(ODDServices.WebGet(1, 1).IsEnable);
        }

        [Fact]
        public void WebFormSettingSaysWhenTheServiceFailsAndStaysOpen()
        {
            LogIn("admin", "admin888");
            var form = Open<frmWebFormSetting>("ODDWebFormSetting");
            ComboBox styles = Find<ComboBox>(form, "cbxClientStyle");
            Assert.True(PumpUntil(() => styles.SelectedIndex == 0));
            // The store is removed after the first web site has loaded. Switching site then fails
            // with the first message and Save with the second, and the form stays open.
            System.IO.File.Delete(StoreFile);
            AnswerMessages("OK");
            Find<ComboBox>(form, "cbxWebName").SelectedIndex = 1;
            Assert.True(PumpUntil(() => Messages.Count == 1));
            Find<Button>(form, "btnSave").PerformClick();
            Assert.True(PumpUntil(() => Messages.Count == 2));
            Assert.Equal(new[] { "无法响应,请检查网络或与供应商联系!", "网站设置失败，请重试!" }, Messages);
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void EditCalendarShowsToday()
        {
            var form = Open<frmEditCalendar>("EditCalendar");
            // No login is needed; the calendar opens on today's date.
            Assert.Equal(DateTime.Today, Find<MonthCalendar>(form, "mcCalendar").SelectionStart.Date);
        }

        [Fact]
        public void AboutShowsTheProductAndTheAssemblyVersion()
        {
            var form = Open<frmAbout>("About");
            Assert.Equal("易展叮当", Find<Label>(form, "lblProductName").Text);
            // The expected label is built from frmMain's assembly version, so the test follows any
            // version change unedited.
            Assert.Equal("版本：" + typeof(frmMain).Assembly.GetName().Version, Find<Label>(form, "lblVersion").Text);
        }
    }
}
