/*
 * Shows the local chat records with one visitor, one page at a time, inside a WebBrowser. On load,
 * the browser navigates to Blank.html in the application folder. When that document completes, its
 * DOM is kept in doc2 and the current page is rendered. The paging links change PageIndex and call
 * ChattingRecordGet, which clears the body, has Chatting write that page into doc2 while receiving
 * PageCount, and then refreshes the label and links.
 */
using System;
using System.Windows.Forms;
using mshtml;
using DalnoVo.Utils;

namespace ODD
{
    /// <summary>
    /// 查看一个成员的本地聊天记录(分页)
    /// </summary>
    public partial class frmChattingRecord : Form
    {
        /// <summary>
        /// Null until the blank page has loaded; ChattingRecordGet does nothing while it is null,
        /// so paging before then has no effect.
        /// </summary>
        IHTMLDocument2 doc2 = null;

        private int ThisVisitorId = 0;

        private int PageIndex = 1;

        /// <summary>
        /// Starts at 1 so the label reads 1/1 before any data; each fetch overwrites it through the
        /// out parameter.
        /// </summary>
        private int PageCount = 1;

        public frmChattingRecord(int visitorId)
        {
            ThisVisitorId = visitorId;

            InitializeComponent();

            StyleSet();
        }

        private void StyleSet()
        {
            StyleControls.StyleForm(this);
        }

        private void frmChattingRecord_Load(object sender, EventArgs e)
        {
            try
            {
                // Shows page 1/1 with all paging links disabled until the first page arrives.
                PageIndexSet();

                wbRecords.Navigate(Globals.AppPath + "/Blank.html");

                wbRecords.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbRecords_DocumentCompleted);
            }
            catch
            {
            }
        }

        private void wbRecords_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                doc2 = wbRecords.Document.DomDocument as IHTMLDocument2;

                ChattingRecordGet();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 显示当前页的聊天记录
        /// </summary>
        private void ChattingRecordGet()
        {
            if (doc2 != null)
            {
                // The body is emptied first, and the requested page is then written into this same
                // document.
                doc2.body.innerHTML = "";
                // ChatRecordDataSourceGet runs first and sets PageCount through its out parameter
                // before PageIndexSet reads it.
                Chatting.ChatRecordsGet(Chatting.ChatRecordDataSourceGet(ThisVisitorId, PageIndex, out PageCount), doc2);
                PageIndexSet();
            }
        }

        private void lklFirst_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex = 1;

            ChattingRecordGet();
        }

        private void lklPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex--;

            ChattingRecordGet();
        }

        private void lklNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex++;

            ChattingRecordGet();
        }

        private void lklLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex = PageCount;

            ChattingRecordGet();
        }

        /// <summary>
        /// 显示页码，并按页码设置翻页链接
        /// </summary>
        private void PageIndexSet()
        {
            lblCurrentPage.Text = "当前页" + PageIndex.ToString() + "/" + PageCount.ToString();

            // The chained assignment gives First and Previous the same state, and the next line
            // does the same for Next and Last.
            lklFirst.Enabled = lklPre.Enabled = PageIndex > 1;

            lklNext.Enabled = lklLast.Enabled = PageIndex < PageCount;
        }
    }
}
