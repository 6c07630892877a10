/*
 * Shows one visitor's browsing records page by page in a grid, fetching each page on a background
 * thread. Loading the form and each of the four paging links set PageIndex and call
 * BrowseRecordGet. Its thread calls ODDServices.VisitorDetailGet with the current page and size;
 * the call also writes the total count into RowCount through its ref parameter. The list is then
 * marshalled to the UI thread with BeginInvoke into BrowseRecordInit, which binds the grid and
 * calls PageIndexSet to recompute PageCount and enable the links. If the fetch fails, a retry
 * message is shown, but only when the form has a window handle.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ODD.ODDWinService;

namespace ODD
{
    /// <summary>
    /// 访客浏览过的页面，分页显示
    /// </summary>
    public partial class frmBrowseRecord : Form
    {
        /// <summary>
        /// Visitor whose records are requested; set once in the constructor.
        /// </summary>
        private int ThisVisitorId = 0;

        /// <summary>
        /// Rows per page; sent to the service and used as the divisor for PageCount.
        /// </summary>
        private int PageSize = 10;

        /// <summary>
        /// 1-based page number sent with each request.
        /// </summary>
        private int PageIndex = 1;

        private int PageCount = 1;

        /// <summary>
        /// Total record count, written by the service call through its ref parameter.
        /// </summary>
        private int RowCount = 0;

        /// <summary>
        /// 浏览记录
        /// </summary>
        /// <param name="visitorId">访客编号</param>
        public frmBrowseRecord(int visitorId)
        {
            ThisVisitorId = visitorId;
            InitializeComponent();

            StyleSet();
        }

        private void StyleSet()
        {
            StyleControls.StyleForm(this);
            StyleControls.StyleLinkLabel(new LinkLabel[] { lklFirst, lklPre, lklNext, lklLast });
        }

        private void frmBrowseRecord_Load(object sender, EventArgs e)
        {
            BrowseRecordGet();
        }

        private void BrowseRecordGet()
        {
            Thread browseRecordThread = new Thread(new ThreadStart(BrowseRecordGetThreadMethod));
            browseRecordThread.IsBackground = true;
            browseRecordThread.Start();
        }

        private delegate void BrowseRecordDelegate(object obj);

        private void BrowseRecordGetThreadMethod()
        {
            try
            {
                // The service call runs on this background thread while the arguments are
                // evaluated, so RowCount is already updated before BrowseRecordInit is queued on
                // the UI thread and reads it.
                this.BeginInvoke(new BrowseRecordDelegate(BrowseRecordInit), new object[] { ODDServices.VisitorDetailGet(ThisVisitorId, PageIndex, PageSize, ref RowCount) });
            }
            catch
            {
                // BeginInvoke needs a window handle, so the failure message is skipped when the
                // form has none.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("浏览记录获取失败，请重试！"); }));
                }
            }
        }

        private void BrowseRecordInit(object o)
        {
            dgvBrowseRecord.AutoGenerateColumns = false;
            dgvBrowseRecord.DataSource = o as IList<VisitorInfo>;
            PageIndexSet();
        }

        private void lklFirst_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex = 1;
            BrowseRecordGet();
        }

        private void lklPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex--;
            BrowseRecordGet();
        }

        private void lklNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex++;
            BrowseRecordGet();
        }

        private void lklLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex = PageCount;
            BrowseRecordGet();
        }

        /// <summary>
        /// 按记录总数计算页数，设置翻页链接是否可用
        /// </summary>
        private void PageIndexSet()
        {
            // Ceiling division with a floor of one page: RowCount 23 and PageSize 10 give (23 + 9)
            // / 10 = 3, while RowCount 0 gives 0 and becomes 1, so an empty list shows page 1/1.
            PageCount = Math.Max(1, (RowCount + PageSize - 1) / PageSize);
            lblCurrentPage.Text = "当前" + PageIndex.ToString() + "/" + PageCount.ToString() + "页";
            lblRecordCount.Text = "共" + RowCount.ToString() + "条记录";
            // Links that would leave the range 1..PageCount are disabled, so the paging handlers
            // cannot move PageIndex below 1 or past the last page.
            lklFirst.Enabled = PageIndex > 1;
            lklPre.Enabled = PageIndex > 1;
            lklNext.Enabled = PageIndex < PageCount;
            lklLast.Enabled = PageIndex < PageCount;
        }
    }
}
