/*
 * Shows and edits one visitor's client record. The constructor keeps the visitor id and the tree
 * node. On Load, a background thread fetches the record and passes the DataTable back to the UI
 * thread through BeginInvoke, where VisitorMemoInit copies row 0 into the seven text boxes. Saving
 * goes through a worker thread that Invokes VisitorMemoSave, so the update call itself runs on the
 * UI thread while the worker waits.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace ODD
{
    /// <summary>
    /// 客户资料的查看与保存
    /// </summary>
    public partial class frmPersonalInfo : Form
    {
        private int ThisVisitorId = 0;

        /// <summary>
        /// Held only so it can be renamed after a save that succeeded.
        /// </summary>
        private TreeNode ThisTreeNode = null;

        /// <summary>
        /// 客户资料
        /// </summary>
        /// <param name="visitorId">访客编号</param>
        /// <param name="treeNode">访客所在的树节点，保存客户姓名后随之改名</param>
        public frmPersonalInfo(int visitorId, TreeNode treeNode)
        {
            ThisVisitorId = visitorId;
            ThisTreeNode = treeNode;
            InitializeComponent();

            StyleSet();
        }

        private void StyleSet()
        {
            StyleControls.StyleForm(this);
            StyleControls.StyleButton(btnSave, btnCancel);
        }

        private void frmPersonalInfo_Load(object sender, EventArgs e)
        {
            Thread visitorMemoThread = new Thread(new ThreadStart(VisitorMemoGetThreadMethod));
            visitorMemoThread.IsBackground = true;
            visitorMemoThread.Start();
        }

        private delegate void VisitorMemoDelegate(object obj);

        private void VisitorMemoGetThreadMethod()
        {
            try
            {
                // The service call runs here on the worker thread. Only filling the controls is
                // posted to the UI thread, because controls may only be touched there.
                this.BeginInvoke(new VisitorMemoDelegate(VisitorMemoInit), new object[] { ODDServices.VisitorRemrakGet(ThisVisitorId) });
            }
            catch
            {
                // BeginInvoke needs a window handle, so the failure message is posted only while
                // the form still has one; otherwise the error is dropped.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("客户资料获取失败，请重试！"); }));
                }
            }
        }

        private void VisitorMemoInit(object o)
        {
            try
            {
                // The table is disposed once the fields are copied. A null result or an empty
                // table throws, and the empty catch leaves the boxes blank.
                using (DataTable dtMemo = o as DataTable)
                {
                    DataRow drMemo = dtMemo.Rows[0];
                    txtClientName.Text = drMemo["ClientName"].ToString();
                    txtCompanyName.Text = drMemo["CompanyName"].ToString();
                    txtClientTelephone.Text = drMemo["ClientTelephone"].ToString();
                    txtClientEmail.Text = drMemo["ClientEmail"].ToString();
                    txtClientFax.Text = drMemo["ClientFax"].ToString();
                    txtClientAddress.Text = drMemo["ClientAddress"].ToString();
                    txtClientExplain.Text = drMemo["ClientExplain"].ToString();
                }
            }
            catch
            {
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Thread visitorMemoSaveThread = new Thread(new ThreadStart(VisitorMemoSaveThread));
            visitorMemoSaveThread.Start();
        }

        private void VisitorMemoSaveThread()
        {
            try
            {
                // Invoke blocks this worker until VisitorMemoSave has finished on the UI thread.
                this.Invoke(new MethodInvoker(VisitorMemoSave));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 保存客户资料，客户姓名不为空时树节点改为客户姓名
        /// </summary>
        private void VisitorMemoSave()
        {
            try
            {
                ODDServices.VisitorMemoUpdateById(ThisVisitorId, txtClientName.Text, txtCompanyName.Text, txtClientTelephone.Text,
                    txtClientEmail.Text, txtClientFax.Text, txtClientAddress.Text, txtClientExplain.Text);
                // An empty name keeps the node's current text. For example, saving with only a
                // company name filled in leaves the node unchanged.
                if (txtClientName.Text.Length > 0)
                {
                    ThisTreeNode.Text = txtClientName.Text;
                }
                // Reached only when the update did not throw. On failure the form stays open with
                // the user's input.
                MessageShow.Dispose(this);
            }
            catch
            {
                MessageShow.ShowMessage("客户资料保存失败，请重试！");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            MessageShow.Dispose(this);
        }
    }
}
