/*
 * Shows the latest recorded visit of one visitor. On Load the form fetches the visit from
 * ODDServices on a background thread and passes it back to the UI thread with BeginInvoke, where
 * the text boxes are filled. Errors in either step are swallowed, so a failed fetch leaves the
 * boxes blank.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ODD.ODDWinService;

namespace ODD
{
    /// <summary>
    /// 访客最后一次访问的信息
    /// </summary>
    public partial class frmVisitInfo : Form
    {
        /// <summary>
        /// Visitor whose last visit is fetched; it is set in the constructor, before Load can start
        /// the fetch.
        /// </summary>
        private int ThisVisitorId = 0;

        /// <summary>
        /// 访问信息
        /// </summary>
        /// <param name="visitorId">访客编号</param>
        public frmVisitInfo(int visitorId)
        {
            ThisVisitorId = visitorId;
            InitializeComponent();

            StyleSet();
        }

        private void StyleSet()
        {
            StyleControls.StyleForm(this);
        }

        private void frmVisitInfo_Load(object sender, EventArgs e)
        {
            Thread visitInfoThread = new Thread(new ThreadStart(VisitInfoGetThreadMethod));
            visitInfoThread.IsBackground = true;
            visitInfoThread.Start();
        }

        private delegate void VisitInfoDelegate(object obj);

        private void VisitInfoGetThreadMethod()
        {
            try
            {
                // The service call runs on this background thread while the arguments are
                // evaluated, and only its result reaches VisitInfoInit.
                this.BeginInvoke(new VisitInfoDelegate(VisitInfoInit), new object[] { ODDServices.VisitorDetailGetLast(ThisVisitorId) });
            }
            catch
            {
            }
        }

        private void VisitInfoInit(object o)
        {
            try
            {
                // If the object is not a VisitorInfo, the cast gives null, the first property
                // access throws and the empty catch leaves every box unfilled.
                VisitorInfo visitorInfo = o as VisitorInfo;
                txtIP.Text = visitorInfo.IP;
                txtNetWorkArea.Text = visitorInfo.NetWorkArea;
                txtNetWorkType.Text = visitorInfo.NetWorkType;
                txtReferHost.Text = visitorInfo.ReferHost;
                txtReferUrl.Text = visitorInfo.ReferUrl;
                txtPageUrl.Text = visitorInfo.PageUrl;
                txtPageTitle.Text = visitorInfo.PageTitle;
                txtVisitorCount.Text = visitorInfo.VisitorCount.ToString();
                txtWebBowser.Text = visitorInfo.WebBowser;
                // Both timestamps use 24-hour time, so 2:05 pm shows as 14:05:00.
                txtTimeFlag.Text = visitorInfo.TimeFlag.ToString("yyyy-MM-dd HH:mm:ss");
                txtUpdateDateTime.Text = visitorInfo.UpdateDateTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {
            }
        }
    }
}
