/*
 * A Windows Forms screen where an administrator filters users by web site, edits a chosen user's
 * nick name, enabled flag and password, creates or deletes users, and ticks the sites a user
 * manages. Every service request goes through ServiceCall, which runs it on a background thread
 * and posts the result to a callback on the form thread, so callbacks may touch controls. The
 * fields WebId, UserId and IsReading hold the current selection, and IsDataLoading mutes grid and
 * tree events while they are refilled. Loading fills the site lists; selecting a site loads users;
 * UserInit reselects a user and UserShow loads that user's sites.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ODD.ODDWinService;

namespace ODD
{
    /// <summary>
    /// 多用户管理：管理员管理其网站下的用户、密码、启用状态及用户管理的网站
    /// </summary>
    public partial class frmMultiUsersSetting : Form
    {
        /// <summary>
        /// Callback that receives the boxed result of a service call on the form thread.
        /// </summary>
        private delegate void myDelegate(object obj);

        /// <summary>
        /// Id of the site chosen in the filter; 0 is the "all sites" entry added in WebNameInit.
        /// </summary>
        private int WebId;

        /// <summary>
        /// 当前选定的用户Id，0为新建用户
        /// </summary>
        private int UserId;

        /// <summary>
        /// Read from the selected user's row and passed back unchanged on create and update; this
        /// form never edits it, and a new user gets true.
        /// </summary>
        private bool IsReading = true;

        /// <summary>
        /// While true, SelectionChanged and AfterCheck ignore changes made by code; without it,
        /// binding the tree would send a create request for every checked node.
        /// </summary>
        private bool IsDataLoading;

        public frmMultiUsersSetting()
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
            StyleControls.StyleButton(btnNew, btnSave, btnPassword, btnDelete);
        }

        private void frmMultiUsersSetting_Load(object sender, EventArgs e)
        {
            // After the list arrives, WebNameInit selects index 0, which fires the selection
            // handler and loads the users.
            ServiceCall(delegate { return Users.UserGetWebByAdmin(ConfigInfo.UserId); }, WebNameInit);
        }

        /// <summary>
        /// 在线程中调用服务，结果交回窗体线程处理
        /// </summary>
        private void ServiceCall(Func<object> call, myDelegate done)
        {
            // call() runs on this thread and BeginInvoke queues done with its result; an exception
            // from either lands in the catch, which shows a message only if the form still has a
            // handle.
            Thread thread = new Thread(delegate()
            {
                try
                {
                    BeginInvoke(done, call());
                }
                catch
                {
                    if (IsHandleCreated)
                        BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("无法响应,请检查网络或与供应商联系!"); }));
                }
            });
            // A background thread does not keep the process alive if the form closes while a call
            // is pending.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 网站列表，第一项为全部网站
        /// </summary>
        private void WebNameInit(object obj)
        {
            // cbxWebId is kept parallel to cbxWebName, so the name at index 2 maps to the id at
            // index 2, the second WebInfo's WebId.
            cbxWebId.Items.Add(0);
            cbxWebName.Items.Add("全部网站");
            foreach (WebInfo info in (IList<WebInfo>)obj)
            {
                cbxWebId.Items.Add(info.WebId);
                cbxWebName.Items.Add(info.WebName);
            }
            // Changing the index from -1 to 0 fires cbxWebName_SelectedIndexChanged, which starts
            // the first user load.
            cbxWebName.SelectedIndex = 0;
        }

        private void cbxWebName_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxWebId.SelectedIndex = cbxWebName.SelectedIndex;
            WebId = Convert.ToInt32(cbxWebId.SelectedItem);
            UserGet();
        }

        /// <summary>
        /// 获取所选网站的用户
        /// </summary>
        private void UserGet()
        {
            // The field is copied to a local so the thread uses the value at request time; the
            // other handlers follow the same pattern.
            int webId = WebId;
            ServiceCall(delegate { return Users.UserGetMuilt(webId); }, UserInit);
        }

        /// <summary>
        /// 绑定用户列表，重新选定当前用户名的用户
        /// </summary>
        private void UserInit(object obj)
        {
            IsDataLoading = true;
            dgvUsers.AutoGenerateColumns = false;
            dgvUsers.DataSource = (DataTable)obj;
            // Matching the first column against the user name box keeps the same user selected
            // after a save or create; with no match the grid keeps whatever row binding made
            // current.
            foreach (DataGridViewRow row in dgvUsers.Rows)
            {
                if (row.Cells[0].Value.ToString() == txtUserName.Text.Trim())
                {
                    dgvUsers.CurrentCell = row.Cells[0];
                }
            }
            IsDataLoading = false;
            if (dgvUsers.CurrentRow != null)
            {
                UserShow();
            }
            else
            {
                // An empty list leaves no current row, so the form switches to new-user mode.
                btnNew_Click(null, null);
            }
        }

        private void dgvUsers_SelectionChanged(object sender, EventArgs e)
        {
            if (!IsDataLoading && dgvUsers.CurrentRow != null)
            {
                UserShow();
            }
        }

        /// <summary>
        /// 显示选定的用户及其管理的网站
        /// </summary>
        private void UserShow()
        {
            DataRowView user = (DataRowView)dgvUsers.CurrentRow.DataBoundItem;
            UserId = Convert.ToInt32(user["UserId"]);
            IsReading = Convert.ToBoolean(user["IsReading"]);
            txtUserName.Text = user["UserName"].ToString();
            txtUserName.ReadOnly = true;
            txtNickName.Text = user["NickName"].ToString();
            // Passwords are never shown; the boxes are cleared for each user.
            txtPassword.Text = txtPasswordAgain.Text = "";
            cbxIsEnable.Checked = Convert.ToBoolean(user["IsEnable"]);
            btnPassword.Enabled = btnDelete.Enabled = true;
            int userId = UserId;
            // Both lists come back in one array: index 0 holds the sites the user manages, index 1
            // the others.
            ServiceCall(delegate { return new object[] { Users.UserWebGetByUserId(userId), Users.UserWebGetByAll(userId) }; }, UserWebInit);
        }

        /// <summary>
        /// 用户管理的网站打勾，其余网站不打勾
        /// </summary>
        private void UserWebInit(object obj)
        {
            object[] webs = (object[])obj;
            IsDataLoading = true;
            tvWebs.Nodes.Clear();
            for (int i = 0; i < webs.Length; i++)
            {
                foreach (WebInfo info in (IList<WebInfo>)webs[i])
                {
                    // The node key is the WebId as text, read back by tvWebs_AfterCheck through
                    // e.Node.Name.
                    tvWebs.Nodes.Add(info.WebId.ToString(), info.WebName).Checked = i == 0;
                }
            }
            IsDataLoading = false;
        }

        private void tvWebs_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // UserId 0 means an unsaved new user, whose ticks are not sent.
            if (IsDataLoading || UserId == 0)
            {
                return;
            }
            int userId = UserId;
            int webId = Convert.ToInt32(e.Node.Name);
            bool isChecked = e.Node.Checked;
            ServiceCall(delegate { return isChecked ? Users.UserWebCreate(webId, userId) : Users.UserWebDelete(userId, webId); }, UserWebUpdated);
        }

        private void UserWebUpdated(object obj)
        {
            if ((int)obj != 0)
            {
                MessageShow.ShowMessage("网站设置失败，请重试!");
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // UserId 0 sends btnSave down the create path.
            UserId = 0;
            IsReading = true;
            txtUserName.Text = txtNickName.Text = txtPassword.Text = txtPasswordAgain.Text = "";
            txtUserName.ReadOnly = false;
            cbxIsEnable.Checked = true;
            tvWebs.Nodes.Clear();
            btnPassword.Enabled = btnDelete.Enabled = false;
            txtUserName.Focus();
        }

        /// <summary>
        /// 新建用户，或保存选定用户的昵称和启用状态
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int userId = UserId;
            string userName = txtUserName.Text.Trim();
            string nickName = txtNickName.Text.Trim();
            string password = txtPassword.Text;
            bool isReading = IsReading;
            bool isEnable = cbxIsEnable.Checked;
            if (userId == 0)
            {
                // The create request is sent only when Users.PasswordValidate returns 0.
                if (Users.PasswordValidate(txtPassword, txtPasswordAgain) == 0)
                {
                    ServiceCall(delegate { return Users.UserCreate(userName, password, nickName, isReading, isEnable); }, UserCreated);
                }
                return;
            }
            // Two updates run in order on one thread: mode 1 with the nick name, then mode 3 only
            // if the first returned 0; if mode 1 returns 2, UserUpdated gets 2 and mode 3 is never
            // sent.
            ServiceCall(delegate
            {
                int result = Users.UserUpdate(userId, nickName, userName, isReading, isEnable, 1);
                return result != 0 ? result : Users.UserUpdate(userId, "", userName, isReading, isEnable, 3);
            }, UserUpdated);
        }

        private void UserCreated(object obj)
        {
            switch ((int)obj)
            {
                case 0:
                    // The reload finds the new name still in txtUserName, so UserInit selects the
                    // created user.
                    UserGet();
                    break;
                case 1:
                    MessageShow.ShowMessage("用户名已存在，请重新输入");
                    break;
                default:
                    MessageShow.ShowMessage("创建用户失败，请重试!");
                    break;
            }
        }

        private void UserUpdated(object obj)
        {
            if ((int)obj != 0)
            {
                MessageShow.ShowMessage("修改用户失败，请重试!");
            }
            // The list is reloaded even on failure so the fields show the stored values again.
            UserGet();
        }

        private void btnPassword_Click(object sender, EventArgs e)
        {
            int userId = UserId;
            string userName = txtUserName.Text.Trim();
            string password = txtPassword.Text;
            bool isReading = IsReading;
            bool isEnable = cbxIsEnable.Checked;
            if (Users.PasswordValidate(txtPassword, txtPasswordAgain) == 0)
            {
                // Mode 4 carries the new password in the argument that mode 1 uses for the nick
                // name.
                ServiceCall(delegate { return Users.UserUpdate(userId, password, userName, isReading, isEnable, 4); }, PasswordUpdated);
            }
        }

        private void PasswordUpdated(object obj)
        {
            txtPassword.Text = txtPasswordAgain.Text = "";
            MessageShow.ShowMessage((int)obj == 0 ? "密码修改成功" : "密码修改失败，请重试!");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The id is captured before the modal dialog opens.
            int userId = UserId;
            if (MessageShow.ShowMessageYesNo("您确定要删除用户" + txtUserName.Text + "吗", "易展叮当") == DialogResult.Yes)
            {
                ServiceCall(delegate { return Users.UserDelete(userId); }, UserDeleted);
            }
        }

        private void UserDeleted(object obj)
        {
            if ((int)obj != 0)
            {
                MessageShow.ShowMessage("删除用户失败，请重试!");
            }
            // The deleted name no longer matches any row, so UserInit keeps the grid's default row
            // or switches to new-user mode.
            UserGet();
        }
    }
}
