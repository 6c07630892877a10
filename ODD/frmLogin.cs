/*
 * Logs in with a saved account or a typed one. Load fills the name box from Login.GetUserList and
 * picks the auto-login name or the first entry. Each change to the name refills the password and
 * checkboxes from the matching saved row. LoginStart stores the name, password and state in
 * ConfigInfo, disables the panel and runs Login.UserLogin on a background thread. LoginEnd handles
 * the result on the UI thread, where a null message means success.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace ODD
{
    public partial class frmLogin : Form
    {
        /// <summary>
        /// 是否允许自动登录
        /// </summary>
        private bool IsAutoLogin;

        /// <summary>
        /// Saved accounts, read once on load; the name handler searches them by exact user name.
        /// </summary>
        private DataTable UserList;

        public frmLogin(bool isAutoLogin)
        {
            IsAutoLogin = isAutoLogin;
            InitializeComponent();
            StyleSet();
        }

        private void StyleSet()
        {
            StyleControls.StyleForm(this);
            StyleControls.StyleButton(btnLogin, btnCancel);
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            Login login = new Login();
            UserList = login.GetUserList();
            foreach (DataRow dr in UserList.Rows)
            {
                cbxUserName.Items.Add(dr["UserName"].ToString());
            }
            string userName = login.GetAutoLoginName();
            // Setting Text or SelectedIndex raises TextChanged, which fills the password and
            // checkboxes from the saved row.
            if (userName != string.Empty)
            {
                cbxUserName.Text = userName;
            }
            else if (cbxUserName.Items.Count > 0)
            {
                cbxUserName.SelectedIndex = 0;
            }
        }

        private void frmLogin_Shown(object sender, EventArgs e)
        {
            // Auto-login needs the constructor flag, the config setting and a saved row with
            // remember-password checked, which Load has just filled in.
            if (IsAutoLogin && ConfigInfo.AutoLogin && cbxRememberPassword.Checked)
            {
                LoginStart();
            }
        }

        private void cbxUserName_TextChanged(object sender, EventArgs e)
        {
            txtPassword.Text = string.Empty;
            // Resetting first means a name with no saved row shows empty fields instead of the
            // previous account's values.
            cbxRememberPassword.Checked = false;
            cbxHideLogin.Checked = false;
            foreach (DataRow dr in UserList.Rows)
            {
                if (dr["UserName"].ToString() == cbxUserName.Text)
                {
                    txtPassword.Text = dr["Password"].ToString();
                    cbxRememberPassword.Checked = (bool)dr["RememberPassword"];
                    cbxHideLogin.Checked = (bool)dr["HideLogin"];
                    break;
                }
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (cbxUserName.Text.Trim() == string.Empty)
            {
                MessageShow.ShowMessage("请输入用户名！");
                cbxUserName.Focus();
                return;
            }
            if (txtPassword.Text == string.Empty)
            {
                MessageShow.ShowMessage("请输入密码！");
                txtPassword.Focus();
                return;
            }
            LoginStart();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LoginStart()
        {
            ConfigInfo.UserName = cbxUserName.Text.Trim();
            ConfigInfo.Password = txtPassword.Text;
            // A hidden login sets state 3; otherwise the state is 1.
            ConfigInfo.CurrentState = cbxHideLogin.Checked ? 3 : 1;
            pnlLogin.Enabled = false;
            lblMessage.Text = "正在登录...";
            Thread loginThread = new Thread(new ThreadStart(LoginThreadMethod));
            loginThread.IsBackground = true;
            loginThread.Start();
        }

        private delegate void LoginEndDelegate(string errMessage);

        private void LoginThreadMethod()
        {
            bool isSavePwd = cbxRememberPassword.Checked;
            string errMessage = new Login().UserLogin(isSavePwd);
            BeginInvoke(new LoginEndDelegate(LoginEnd), errMessage);
        }

        private void LoginEnd(string errMessage)
        {
            pnlLogin.Enabled = true;
            lblMessage.Text = string.Empty;
            // An empty string fails without a message, and any other text is shown to the user.
            if (errMessage != null)
            {
                if (errMessage.Length > 0)
                    MessageShow.ShowMessage(errMessage);
                return;
            }
            // The login form is hidden rather than closed while the main window opens.
            Hide();
            new frmMain().Show();
        }
    }
}
