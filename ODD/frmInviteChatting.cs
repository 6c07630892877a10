/*
 * Sends a chat invitation to one online visitor. On load, a background thread looks up the
 * visitor's online record to find its website and fetches that site's settings. It posts them to
 * InviteMessageSet on the UI thread, which fills the box with the site's invite text and stores
 * the site id. Sending rejects empty trimmed text, passes the visitor id, site id and trimmed text
 * to Users.UserInviteVisitor, and then disposes the form.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ODD.ODDWinService;

namespace ODD
{
    /// <summary>
    /// 邀请在线访客交谈
    /// </summary>
    public partial class frmInviteChatting : Form
    {
        private int ThisVisitorId = 0;

        /// <summary>
        /// Stays 0 until the site lookup finishes, so a send before then passes 0.
        /// </summary>
        private int ThisWebId = 0;

        public frmInviteChatting(int visitorId, string visitorName)
        {
            ThisVisitorId = visitorId;

            InitializeComponent();

            this.Text = string.Format("邀请 {0} 交谈", visitorName);

            StyleSet();
        }

        private void StyleSet()
        {
            StyleControls.StyleForm(this);
            StyleControls.StyleButton(btnSend);
        }

        private void frmInviteChatting_Load(object sender, EventArgs e)
        {
            Thread webGetThread = new Thread(new ThreadStart(WebGetThreadMethod));
            webGetThread.IsBackground = true;
            webGetThread.Start();
        }

        private delegate void WebGetDelegate(object obj);

        /// <summary>
        /// 获取访客所在网站的设置(邀请信息)
        /// </summary>
        private void WebGetThreadMethod()
        {
            try
            {
                // The site id is read from the WebId column of the first row of the visitor's
                // online record.
                using (DataTable dt = ODDServices.GetOnlineByPamarId(ThisVisitorId))
                {
                    this.BeginInvoke(new WebGetDelegate(InviteMessageSet), new object[] { ODDServices.WebGet(Convert.ToInt32(dt.Rows[0]["WebId"]), 1) });
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 以网站的邀请信息作为默认邀请内容
        /// </summary>
        private void InviteMessageSet(object obj)
        {
            WebInfo webInfo = obj as WebInfo;
            ThisWebId = webInfo.WebId;
            txtInviteMessage.Text = webInfo.InviteMessage;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtInviteMessage.Text.Trim().Length == 0)
            {
                MessageShow.ShowMessage("邀请内容不可为空");
                return;
            }

            Users.UserInviteVisitor(ThisVisitorId, ThisWebId, txtInviteMessage.Text.Trim(), 0);

            MessageShow.Dispose(this);
        }
    }
}
