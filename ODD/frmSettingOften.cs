/*
 * Edits the common settings: window on top, auto login, auto-open chat, the new-conversation sound
 * file, nickname and personal explanation. Load copies the current values from ConfigInfo and the
 * sound path from SettingOften. Save writes each local setting through SettingOften only when it
 * differs from what was loaded. A background thread then sends the nickname and explanation to
 * Users and, on success, BeginInvokes UserInfoSaveEnd to store them in ConfigInfo.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ODD
{
    public partial class frmSettingOften : Form
    {
        /// <summary>
        /// 打开窗体时自选的提示音文件
        /// </summary>
        private string SoundFilePath = string.Empty;

        /// <summary>
        /// Matches UserInfoSaveEnd, so the worker can post both saved strings to the UI thread.
        /// </summary>
        private delegate void UserInfoSaveDelegate(string nickName, string personalExplanation);

        public frmSettingOften()
        {
            InitializeComponent();
            StyleSet();
        }

        /// <summary>
        /// 样式设置
        /// </summary>
        private void StyleSet()
        {
            StyleControls.StyleForm(this);
            StyleControls.StyleButton(btnSoundFile, btnSave, btnCancel);
        }

        private void frmSettingOften_Load(object sender, EventArgs e)
        {
            txtNickName.Text = ConfigInfo.NickName;
            txtPersonalExplanation.Text = ConfigInfo.PersonalExplanation;
            cbxIsTopSide.Checked = ConfigInfo.IsTopSide;
            cbxAutoLogin.Checked = ConfigInfo.AutoLogin;
            cbxAutoOpen.Checked = ConfigInfo.AutoOpen;
            int soundType;
            string soundFilePath = SettingOften.SoundFilePathGet(SettingOften.conficXmlSrc, out soundType);
            // Only type 1 fills the box and the remembered baseline. For any other type both stay
            // empty, so saving without browsing writes no path.
            if (soundType == 1)
            {
                SoundFilePath = txtSoundFilePath.Text = soundFilePath;
            }
        }

        private void btnSoundFile_Click(object sender, EventArgs e)
        {
            if (ofdSoundFile.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog leaves the previous path in place.
                txtSoundFilePath.Text = ofdSoundFile.FileName;
            }
        }

        /// <summary>
        /// 保存设置：本地设置只在改变时设置(Set方法自行切换ConfigInfo的值)，昵称和个人说明交给服务
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Each check compares the box with the value shown at Load, so an unchanged box
            // triggers no Set call.
            if (cbxIsTopSide.Checked != ConfigInfo.IsTopSide)
            {
                SettingOften.IsTopSideSet(SettingOften.conficXmlSrc);
            }
            if (cbxAutoLogin.Checked != ConfigInfo.AutoLogin)
            {
                SettingOften.AutoLogInSet(SettingOften.conficXmlSrc);
            }
            if (cbxAutoOpen.Checked != ConfigInfo.AutoOpen)
            {
                SettingOften.ChatRoomAutoOpen(SettingOften.conficXmlSrc);
            }
            // Compared with the path remembered at Load rather than with ConfigInfo, so picking
            // the same file again writes nothing.
            if (txtSoundFilePath.Text != SoundFilePath)
            {
                SettingOften.SoundFilePathSet(SettingOften.conficXmlSrc, txtSoundFilePath.Text);
            }
            Thread thread = new Thread(UserInfoSaveThreadMethod);
            thread.IsBackground = true;
            // The text is read here on the UI thread and passed as an array, so the worker never
            // reads the controls. Index 0 is the nickname and index 1 the explanation.
            thread.Start(new string[] { txtNickName.Text, txtPersonalExplanation.Text });
        }

        /// <summary>
        /// 保存昵称和个人说明线程
        /// </summary>
        private void UserInfoSaveThreadMethod(object obj)
        {
            string[] values = (string[])obj;
            try
            {
                Users.NickNameSet(values[0]);
                Users.PersonalExplainSet(values[1]);
                // Posted only after both service calls return, so ConfigInfo changes only when
                // neither call threw.
                BeginInvoke(new UserInfoSaveDelegate(UserInfoSaveEnd), values[0], values[1]);
            }
            catch
            {
                // BeginInvoke needs a window handle, so the message is shown only while the form
                // still has one.
                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("昵称和个人说明保存失败，请重试！"); }));
                }
            }
        }

        /// <summary>
        /// 更新主窗体显示的昵称和个人说明
        /// </summary>
        private void UserInfoSaveEnd(string nickName, string personalExplanation)
        {
            ConfigInfo.NickName = nickName;
            ConfigInfo.PersonalExplanation = personalExplanation;
            MessageShow.Dispose(this);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            MessageShow.Dispose(this);
        }
    }
}
