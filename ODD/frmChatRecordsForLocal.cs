/*
 * Shows the locally stored chat records in a window. A background thread fetches the visitor list
 * and fills the tree. Clicking a visitor loads one page of that visitor's records into the
 * embedded browser, and the link labels page through them. The browser first loads a blank page,
 * and its DocumentCompleted handler stores the HTML document in doc2; nothing is rendered until
 * that has happened. ThisVisitorId, PageIndex and PageCount are shared by the tree, refresh and
 * paging handlers, and PageIndexSet runs after each load so the page label and the link states
 * match them.
 */
using System;
using System.Windows.Forms;
using mshtml;
using System.IO;
using DalnoVo.Utils;

namespace ODD
{
    public partial class frmChatRecordsForLocal : Form
    {
        /// <summary>
        /// Set by wbRecords_DocumentCompleted. While it is null, ChattingRecordGet does nothing, so
        /// clicks made before the blank page has loaded show no records.
        /// </summary>
        IHTMLDocument2 doc2 = null;

        /// <summary>
        /// Visitor chosen in the tree, parsed from the clicked node's key; 0 means none is chosen,
        /// which the refresh button checks.
        /// </summary>
        private int ThisVisitorId = 0;

        private int PageIndex = 1;

        private int PageCount = 1;

        public frmChatRecordsForLocal()
        {
            InitializeComponent();

            StyleSet();
        }

        private void StyleSet()
        {

            StyleControls.StyleForm(this);

            StyleControls.StyleButton(btnReferRecords);

            StyleControls.StyleButton(btnChatRecordsSaveAs);

        }

        private void frmChatRecordsForLocal_Load(object sender, EventArgs e)
        {
            try
            {

                // With the starting values PageIndex 1 and PageCount 1, this shows 当前页1/1 and
                // disables all four paging links until a visitor's records are loaded.
                PageIndexSet();

                ChatRecordsGet();

                // The handler is attached after Navigate, but completion is raised later through
                // the message loop, so it is still caught.
                wbRecords.Navigate(Globals.AppPath + "/Blank.html");

                wbRecords.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbRecords_DocumentCompleted);
            }
            catch
            {

            }
        }

        private void ChatRecordsGet()
        {
            System.Threading.Thread chatRecordsGetThread = new System.Threading.Thread(new System.Threading.ThreadStart(ChatRecordsGetThreadMethod));
            chatRecordsGetThread.IsBackground = true;
            chatRecordsGetThread.Start();
        }

        private delegate void ChatRecordDelegate(object obj);

        private void ChatRecordsGetThreadMethod()
        {
            try
            {
                this.BeginInvoke(new MethodInvoker(ShowLoadingForm));
                // The service call is the argument, so it runs here on the worker thread. Invoke
                // then blocks until ChatRecordsInit has filled the tree on the UI thread, so the
                // loading panel is hidden only after that.
                this.Invoke(new ChatRecordDelegate(ChatRecordsInit), new object[] { ODDServices.VisitorMemoGet()});
                this.BeginInvoke(new MethodInvoker(HideLoadingForm));
            }
            catch
            {
                // BeginInvoke needs a window handle; without one, the failure is dropped silently.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(HideLoadingForm));
                    this.BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("客户列表获取失败，请重试！"); }));
                }
            }
          
        }

        /// <summary>
        /// Each row becomes a root node keyed by VisitorId, with VisitorName as its text, or the
        /// Guid column when the name is empty. For example, a row with VisitorId 42 and no name
        /// shows its Guid and is keyed "42".
        /// </summary>
        private void ChatRecordsInit(object o)
        {

            using (System.Data.DataTable dtVisitor = o as System.Data.DataTable)
            {
                string visitorid = string.Empty;
                string visitorname = string.Empty;
                for (int i = 0; i < dtVisitor.Rows.Count; i++)
                {

                    visitorid = dtVisitor.Rows[i]["VisitorId"].ToString();
                    if(dtVisitor.Rows[i]["VisitorName"].ToString().Length == 0)
                    {
                        visitorname = dtVisitor.Rows[i]["Guid"].ToString();
                    }
                    else
                    {
                        visitorname = dtVisitor.Rows[i]["VisitorName"].ToString();
                    }
                    tvRecordUsers.Nodes.Add(visitorid, visitorname);

                }
                dtVisitor.Dispose();
            }
        }

        private void tvRecordUsers_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selecting a visitor always restarts at page 1. Convert.ToInt32 throws if the node
            // key is not numeric.
            ThisVisitorId = Convert.ToInt32(e.Node.Name);
            PageIndex = 1;
            ChattingRecordGet();
        }

        /// <summary>
        /// Clears the browser body, asks Chatting for the current page of ThisVisitorId (which also
        /// sets PageCount through the out argument), writes that page into doc2, then refreshes the
        /// page label and links.
        /// </summary>
        private void ChattingRecordGet()
        {
            if (doc2 != null)
            {
                doc2.body.innerHTML = "";
                Chatting.ChatRecordsGet(Chatting.ChatRecordDataSourceGet(ThisVisitorId, PageIndex,out PageCount), doc2);
                PageIndexSet();
            }
        }

        private void btnChatRecordsSaveAs_Click(object sender, EventArgs e)
        {

            // 完成聊天记录导出
            string xmlFilePath = Globals.AppPath + @"/XmlFiles/ChatRecords";

            // Nothing is exported unless the ChatRecords folder exists. The three-way prompt
            // chooses all files, only the selected visitor's file, or nothing.
            if (Directory.Exists(xmlFilePath))
            {
                DialogResult result = MessageShow.ShowMessageYesNoCancel("点击[是]保存所有聊天记录\n点击[否]保存所选客户聊天记录\n点击[取消]退出", "易展叮当");

                if (result == DialogResult.Yes)
                {

                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {

                        string folderPath = folderBrowserDialog1.SelectedPath;
                        bool isSaved = true;

                        foreach (string filePath in Directory.GetFiles(xmlFilePath))
                        {

                            try
                            {
                                // File.Copy is called without overwrite, so a file that already
                                // exists in the target folder fails. That marks the whole export
                                // as failed, but the remaining files are still copied.
                                File.Copy(filePath, Path.Combine(folderPath, Path.GetFileName(filePath)));
                            }
                            catch
                            {
                                isSaved = false;
                            }
                        }

                        MessageShow.ShowMessage(isSaved ? "记录另存成功！" : "记录另存失败，请重试！");
                    }

                }
                else if (result == DialogResult.No)
                {
                    if (tvRecordUsers.SelectedNode != null)
                    {

                        if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                        {

                            string folderPath = folderBrowserDialog1.SelectedPath;

                            foreach (string filePath in Directory.GetFiles(xmlFilePath))
                            {

                                string filename = Path.GetFileName(filePath);
                                // Only files named <key>CharRecords.xml are considered. The prefix
                                // before that suffix is compared with the selected node's key, so
                                // 42CharRecords.xml matches node "42".
                                if (filename.IndexOf("CharRecords.xml") < 0)
                                    continue;

                                filename = filename.Substring(0, filename.IndexOf("CharRecords.xml"));

                                if (filename == tvRecordUsers.SelectedNode.Name)
                                {

                                    try
                                    {
                                        File.Copy(filePath, Path.Combine(folderPath, filename + "CharRecords.xml"));

                                        MessageShow.ShowMessage("记录另存成功！");
                                    }
                                    catch
                                    { 
                                        MessageShow.ShowMessage("记录另存失败，请重试！");
                                    }

                                    
                                    // Only the first matching file is copied. If no file matches,
                                    // no message is shown.
                                    break;
                                }

                            }

                            
                        }

                    }
                    else
                    {
                        MessageShow.ShowMessage("请先选中要保存的客户!");
                    }

                }

            }
            else
            {
                MessageShow.ShowMessage("暂无聊天记录！");
            }
        }

        private void btnReferRecords_Click(object sender, EventArgs e)
        {
            if (ThisVisitorId > 0)
            {
                ChattingRecordGet();
            }
        }

        private void wbRecords_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                doc2 = wbRecords.Document.DomDocument as IHTMLDocument2;
            }
            catch
            {

            }
        }




        private void lblFirst_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex = 1;

            ChattingRecordGet();
        }

        private void lblPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex--;

            ChattingRecordGet();
        }

        private void lblNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex++;

            ChattingRecordGet();
        }

        private void lblLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            PageIndex = PageCount;

            ChattingRecordGet();
        }

        /// <summary>
        /// For example, with PageCount 3 and PageIndex 2 the label shows 当前页2/3 and all four links
        /// are enabled. At index 1 only next and last are enabled, and at index 3 only first and
        /// previous. With PageCount 0 or 1, all four links are disabled.
        /// </summary>
        private void PageIndexSet()
        {
            lblCurrentPage.Text = "当前页" + PageIndex.ToString() + "/" + PageCount.ToString();

            if (PageCount <= 1)
            {
                lblFirst.Enabled = false;
                lblPre.Enabled = false;
                lblNext.Enabled = false;
                lblLast.Enabled = false;
            }
            else
            {

                if (PageIndex == 1)
                {
                    lblFirst.Enabled = false;
                    lblPre.Enabled = false;
                    lblNext.Enabled = true;
                    lblLast.Enabled = true;
                }
                else if (PageIndex == PageCount)
                {
                    lblFirst.Enabled = true;
                    lblPre.Enabled = true;
                    lblNext.Enabled = false;
                    lblLast.Enabled = false;
                }
                else
                {
                    lblFirst.Enabled = true;
                    lblPre.Enabled = true;
                    lblNext.Enabled = true;
                    lblLast.Enabled = true;
                }

            }
        }

        /// <summary>
        /// Both panels fill the same area and only one is visible at a time, so the loading picture
        /// replaces the record view while the list is fetched.
        /// </summary>
        private void ShowLoadingForm()
        {
            pnlChatRecords.Visible = false;
            pnlLoading.Visible = true;
        }
        private void HideLoadingForm()
        {
            pnlChatRecords.Visible = true;
            pnlLoading.Visible = false;
        }





    }
}
