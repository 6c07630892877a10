/*
 * Lets the user view, add, rename and delete their own common phrases in a grid. Each change goes
 * through DictionGet, which runs the service call on a background thread, then refetches the list
 * for ConfigInfo.UserId and hands it to DictionInit on the UI thread through BeginInvoke.
 * DictionInit rebinds the grid, clears the selection and empties the text box. Selecting a row
 * copies its text into the box, and the add and update buttons read that box. Load takes the same
 * path with an empty work delegate, so it only fetches.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ODD.ODDWinService;

namespace ODD
{
    public partial class frmDictionsSetting : Form
    {
        /// <summary>
        /// Signature used to pass the fetched list back to the UI thread through BeginInvoke.
        /// </summary>
        private delegate void myDelegate(object obj);

        public frmDictionsSetting()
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
            StyleControls.StyleButton(btnAdd, btnUpdate, btnDelete);
        }

        private void frmDictionsSetting_Load(object sender, EventArgs e)
        {
            DictionGet(delegate { });
        }

        /// <summary>
        /// 在线程中执行短语操作，再重新获取自己的常用语
        /// </summary>
        private void DictionGet(ThreadStart work)
        {
            // The work and the refetch share one try block, so a failing create, update or delete
            // skips the refresh and shows the error message, and the grid keeps its old rows.
            Thread thread = new Thread(delegate ()
            {
                try
                {
                    work();
                    BeginInvoke(new myDelegate(DictionInit), ODDServices.CommonWordGet(ConfigInfo.UserId, 3));
                }
                catch
                {
                    // BeginInvoke needs a window handle, so the error is posted only when the
                    // handle exists.
                    if (IsHandleCreated)
                    {
                        BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("常用语操作失败，请重试！"); }));
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 显示常用语列表
        /// </summary>
        private void DictionInit(object obj)
        {
            // Columns come from the designer layout, so generated columns are switched off before
            // binding.
            dgvDictions.AutoGenerateColumns = false;
            dgvDictions.DataSource = obj;
            dgvDictions.ClearSelection();
            txtDiction.Text = string.Empty;
        }

        /// <summary>
        /// 当前选中的常用语
        /// </summary>
        private CommonWordInfo DictionSelected()
        {
            // Returns null when no row is selected or the bound item is not a CommonWordInfo.
            return dgvDictions.SelectedRows.Count == 0 ? null : dgvDictions.SelectedRows[0].DataBoundItem as CommonWordInfo;
        }

        /// <summary>
        /// 常用语不可为空
        /// </summary>
        private bool DictionCheck()
        {
            // Text made only of whitespace counts as empty, but the untrimmed text is what gets
            // saved.
            if (txtDiction.Text.Trim() != string.Empty)
            {
                return true;
            }
            MessageShow.ShowMessage("常用语不可为空");
            txtDiction.Focus();
            return false;
        }

        private void dgvDictions_SelectionChanged(object sender, EventArgs e)
        {
            CommonWordInfo commonWordInfo = DictionSelected();
            // When the selection is cleared, the box keeps its text instead of being wiped here.
            if (commonWordInfo != null)
            {
                txtDiction.Text = commonWordInfo.CommonWordName;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!DictionCheck())
            {
                return;
            }
            CommonWordInfo commonWordInfo = new CommonWordInfo();
            commonWordInfo.WebId = 0;
            commonWordInfo.CommonWordName = txtDiction.Text;
            commonWordInfo.IsVisible = true;
            DictionGet(delegate { ODDServices.CommonWordCreate(commonWordInfo); });
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            CommonWordInfo commonWordInfo = DictionSelected();
            if (commonWordInfo == null)
            {
                MessageShow.ShowMessage("请选择要修改的常用语");
                return;
            }
            if (!DictionCheck())
            {
                return;
            }
            // Edits the bound object in place before the service call; the grid is then reloaded
            // from the server.
            commonWordInfo.CommonWordName = txtDiction.Text;
            DictionGet(delegate { ODDServices.CommonWordUpdate(commonWordInfo); });
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            CommonWordInfo commonWordInfo = DictionSelected();
            if (commonWordInfo == null)
            {
                MessageShow.ShowMessage("请选择要删除的常用语");
                return;
            }
            DictionGet(delegate { ODDServices.CommonWordDelete(commonWordInfo.CommonWordId); });
        }
    }
}
