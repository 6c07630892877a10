/*
 * Shows a list of visitors in a tree view and, when one is clicked, fetches that visitor's chat
 * records one page at a time and writes them into the document of an embedded browser. Both
 * fetches run on background threads. Each thread queues its UI work through BeginInvoke: show the
 * loading panel, pass on the result, then hide the panel. ThisVisitorId, PageIndex and PageCount
 * hold the current position and are shared by the click handlers, the worker thread and
 * PageIndexSet. Records can only be drawn after the browser has finished loading Blank.html and
 * doc2 has been captured.
 */
namespace ODD
{
    using DalnoVo.Utils;
    using mshtml;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    public class frmChatRecordsForServer : Form
    {
        /// <summary>
        /// Holds ChatRecordInit. ChatRecordGet creates it again before each fetch so the worker
        /// thread can pass the list back to the UI thread.
        /// </summary>
        private ChatRecordDelegate DelegateChatRecord;
        private ChatRecordDelegate DelegateUsers;
        private IContainer components;
        /// <summary>
        /// DOM of the page loaded in wbRecords. It stays null until DocumentCompleted fires, and
        /// while it is null ChatRecordInit draws nothing.
        /// </summary>
        private IHTMLDocument2 doc2;
        /// <summary>
        /// Filled through the ref argument of Chatting.ChatGetList. It stays 0 until the first
        /// fetch.
        /// </summary>
        private int PageCount;
        /// <summary>
        /// Page number starting at 1. It is sent to the server as is.
        /// </summary>
        private int PageIndex = 1;
        private Panel panel1;
        private Label LblKeySearch;
        private Button btnKeySearch;
        private Button btnReferRecords;
        private TextBox txtSerachText;
        private LinkLabel lblFirst;
        private Label lblCurrentPage;
        private LinkLabel lblLast;
        private LinkLabel lblNext;
        private LinkLabel lblPre;
        private Panel pnlButtons;
        private Panel pnlChatRecordsForServer;
        private Panel pnlLoading;
        private Panel pnlRecordBottom;
        private Panel pnlRecordPanel;
        private Panel pnlRecordUsers;
        private Panel pnlRecords;
        private PictureBox pictureBox1;
        /// <summary>
        /// Stays 0 until a tree node is clicked, so the refresh button does nothing before a
        /// visitor has been chosen.
        /// </summary>
        private int ThisVisitorId;
        private TreeView tvRecordUsers;
        private WebBrowser wbRecords;

        public frmChatRecordsForServer()
        {
            InitializeComponent();
            StyleSet();
        }

        private void btnDeleteRecords_Click(object sender, EventArgs e)
        {
            MessageShow.ShowMessage(" 点击[是] ：删除所选用户服务器及本地记录\n\r 点击[否] ：删除所选用户本地记录\n\r点击[取消]：暂不删除记录", "在线客服", true);
        }

        private void btnReferRecords_Click(object sender, EventArgs e)
        {
            if (this.ThisVisitorId > 0)
            {
                this.ChatRecordGet();
            }
        }

        private void ChatRecordGet()
        {
            this.DelegateChatRecord = new ChatRecordDelegate(this.ChatRecordInit);
            Thread thread = new Thread(new ThreadStart(this.ChatRecordGetThreadMethod));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs on a worker thread. Chatting.ChatGetList is evaluated here, before its BeginInvoke,
        /// so the network call stays off the UI thread. The three queued calls run in order:
        /// loading shown, records drawn, loading hidden.
        /// </summary>
        private void ChatRecordGetThreadMethod()
        {
            try
            {
                this.BeginInvoke(new MethodInvoker(this.ShowLoadingForm));
                this.BeginInvoke(this.DelegateChatRecord, new object[] { Chatting.ChatGetList(this.ThisVisitorId, this.PageIndex, ref this.PageCount) });
                this.BeginInvoke(new MethodInvoker(this.HideLoadingForm));
            }
            catch
            {
                // BeginInvoke throws if the form has no window handle, for example after it has
                // closed. In that case the failure is dropped without a message.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(this.HideLoadingForm));
                    this.BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("无法响应,请检查网络或与供应商联系!"); }));
                }
            }
        }

        /// <summary>
        /// Clears the body first so that one page replaces the previous one. PageIndexSet runs here
        /// because PageCount has just been updated by the fetch.
        /// </summary>
        private void ChatRecordInit(object o)
        {
            if (this.doc2 != null)
            {
                this.doc2.body.innerHTML = "";
                Chatting.ChatRecordsGet(o as IList<ODD.ODDWinService.ChatInfo>, this.doc2);
                this.PageIndexSet();
            }
        }

        private void ChatUsersGet()
        {
            this.DelegateUsers = new ChatRecordDelegate(this.ChatUsersInit);
            Thread thread = new Thread(new ThreadStart(this.ChatUsersGetThreadMethod));
            thread.IsBackground = true;
            thread.Start();
        }

        private void ChatUsersGetThreadMethod()
        {
            try
            {
                this.BeginInvoke(new MethodInvoker(this.ShowLoadingForm));
                // VisitorMemoGet also runs on this worker thread, and its DataTable is handed to
                // ChatUsersInit on the UI thread.
                this.BeginInvoke(this.DelegateUsers, new object[] { ODDServices.VisitorMemoGet() });
                this.BeginInvoke(new MethodInvoker(this.HideLoadingForm));
            }
            catch
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(this.HideLoadingForm));
                    this.BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("客户列表获取失败，请重试！"); }));
                }
            }
        }

        /// <summary>
        /// Adds nodes without clearing the tree, so calling it again would list visitors twice. The
        /// node key is VisitorId, and the click handler later parses it as an int. The label falls
        /// back to Guid when VisitorName is empty.
        /// </summary>
        private void ChatUsersInit(object o)
        {
            using (DataTable table = o as DataTable)
            {
                string key = string.Empty;
                string text = string.Empty;
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    key = table.Rows[i]["VisitorId"].ToString();
                    if (table.Rows[i]["VisitorName"].ToString().Length == 0)
                    {
                        text = table.Rows[i]["Guid"].ToString();
                    }
                    else
                    {
                        text = table.Rows[i]["VisitorName"].ToString();
                    }
                    this.tvRecordUsers.Nodes.Add(key, text);
                }
                table.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// PageIndexSet runs before any fetch, while PageCount is 0. The label reads page 1/0 and
        /// all four paging links are disabled. Any exception during loading is swallowed.
        /// </summary>
        private void frmChatRecordsForServer_Load(object sender, EventArgs e)
        {
            try
            {
                this.PageIndexSet();
                this.ChatUsersGet();
                this.wbRecords.Navigate(Globals.AppPath + @"/Blank.html");
                this.wbRecords.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wbRecords_DocumentCompleted);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Swaps the two panels back; both fill the form, so only visibility decides which one is
        /// seen.
        /// </summary>
        private void HideLoadingForm()
        {
            this.pnlChatRecordsForServer.Visible = true;
            this.pnlLoading.Visible = false;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChatRecordsForServer));
            this.pnlChatRecordsForServer = new Panel();
            this.pnlRecordPanel = new Panel();
            this.pnlRecords = new Panel();
            this.wbRecords = new WebBrowser();
            this.panel1 = new Panel();
            this.pnlRecordBottom = new Panel();
            this.lblLast = new LinkLabel();
            this.lblNext = new LinkLabel();
            this.lblPre = new LinkLabel();
            this.lblFirst = new LinkLabel();
            this.lblCurrentPage = new Label();
            this.pnlRecordUsers = new Panel();
            this.tvRecordUsers = new TreeView();
            this.pnlButtons = new Panel();
            this.txtSerachText = new TextBox();
            this.LblKeySearch = new Label();
            this.btnKeySearch = new Button();
            this.btnReferRecords = new Button();
            this.pnlLoading = new Panel();
            this.pictureBox1 = new PictureBox();
            this.pnlChatRecordsForServer.SuspendLayout();
            this.pnlRecordPanel.SuspendLayout();
            this.pnlRecords.SuspendLayout();
            this.pnlRecordBottom.SuspendLayout();
            this.pnlRecordUsers.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.pnlChatRecordsForServer.Controls.Add(this.pnlRecordPanel);
            this.pnlChatRecordsForServer.Controls.Add(this.pnlButtons);
            this.pnlChatRecordsForServer.Dock = DockStyle.Fill;
            this.pnlChatRecordsForServer.Location = new Point(0, 0);
            this.pnlChatRecordsForServer.Name = "pnlChatRecordsForServer";
            this.pnlChatRecordsForServer.Size = new Size(739, 478);
            this.pnlChatRecordsForServer.TabIndex = 10;
            this.pnlRecordPanel.Controls.Add(this.pnlRecords);
            this.pnlRecordPanel.Controls.Add(this.panel1);
            this.pnlRecordPanel.Controls.Add(this.pnlRecordBottom);
            this.pnlRecordPanel.Controls.Add(this.pnlRecordUsers);
            this.pnlRecordPanel.Dock = DockStyle.Fill;
            this.pnlRecordPanel.Location = new Point(0, 35);
            this.pnlRecordPanel.Name = "pnlRecordPanel";
            this.pnlRecordPanel.Padding = new Padding(8);
            this.pnlRecordPanel.Size = new Size(739, 443);
            this.pnlRecordPanel.TabIndex = 11;
            this.pnlRecords.BorderStyle = BorderStyle.FixedSingle;
            this.pnlRecords.Controls.Add(this.wbRecords);
            this.pnlRecords.Dock = DockStyle.Fill;
            this.pnlRecords.Location = new Point(206, 8);
            this.pnlRecords.Name = "pnlRecords";
            this.pnlRecords.Size = new Size(525, 407);
            this.pnlRecords.TabIndex = 1;
            this.wbRecords.Dock = DockStyle.Fill;
            this.wbRecords.Location = new Point(0, 0);
            this.wbRecords.MinimumSize = new Size(20, 20);
            this.wbRecords.Name = "wbRecords";
            this.wbRecords.Size = new Size(523, 405);
            this.wbRecords.TabIndex = 0;
            this.wbRecords.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wbRecords_DocumentCompleted);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(193, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(13, 407);
            this.panel1.TabIndex = 2;
            this.pnlRecordBottom.Controls.Add(this.lblLast);
            this.pnlRecordBottom.Controls.Add(this.lblNext);
            this.pnlRecordBottom.Controls.Add(this.lblPre);
            this.pnlRecordBottom.Controls.Add(this.lblFirst);
            this.pnlRecordBottom.Controls.Add(this.lblCurrentPage);
            this.pnlRecordBottom.Dock = DockStyle.Bottom;
            this.pnlRecordBottom.Location = new Point(193, 415);
            this.pnlRecordBottom.Name = "pnlRecordBottom";
            this.pnlRecordBottom.Size = new Size(538, 20);
            this.pnlRecordBottom.TabIndex = 3;
            this.lblLast.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblLast.AutoSize = true;
            this.lblLast.Location = new Point(472, 4);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new Size(41, 12);
            this.lblLast.TabIndex = 3;
            this.lblLast.TabStop = true;
            this.lblLast.Text = "最后页";
            this.lblLast.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblLast_LinkClicked);
            this.lblNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblNext.AutoSize = true;
            this.lblNext.Location = new Point(425, 4);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new Size(41, 12);
            this.lblNext.TabIndex = 2;
            this.lblNext.TabStop = true;
            this.lblNext.Text = "下一页";
            this.lblNext.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblNext_LinkClicked);
            this.lblPre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblPre.AutoSize = true;
            this.lblPre.Location = new Point(378, 4);
            this.lblPre.Name = "lblPre";
            this.lblPre.Size = new Size(41, 12);
            this.lblPre.TabIndex = 1;
            this.lblPre.TabStop = true;
            this.lblPre.Text = "上一页";
            this.lblPre.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblPre_LinkClicked);
            this.lblFirst.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblFirst.AutoSize = true;
            this.lblFirst.Location = new Point(331, 4);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new Size(41, 12);
            this.lblFirst.TabIndex = 0;
            this.lblFirst.TabStop = true;
            this.lblFirst.Text = "最前页";
            this.lblFirst.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblFirst_LinkClicked);
            this.lblCurrentPage.AutoSize = true;
            this.lblCurrentPage.Location = new Point(17, 4);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new Size(59, 12);
            this.lblCurrentPage.TabIndex = 0;
            this.lblCurrentPage.Text = "当前页1/2";
            this.pnlRecordUsers.Controls.Add(this.tvRecordUsers);
            this.pnlRecordUsers.Dock = DockStyle.Left;
            this.pnlRecordUsers.Location = new Point(8, 8);
            this.pnlRecordUsers.Name = "pnlRecordUsers";
            this.pnlRecordUsers.Size = new Size(185, 427);
            this.pnlRecordUsers.TabIndex = 0;
            this.tvRecordUsers.BorderStyle = BorderStyle.FixedSingle;
            this.tvRecordUsers.Dock = DockStyle.Fill;
            this.tvRecordUsers.HideSelection = false;
            this.tvRecordUsers.Location = new Point(0, 0);
            this.tvRecordUsers.Name = "tvRecordUsers";
            this.tvRecordUsers.Size = new Size(185, 427);
            this.tvRecordUsers.TabIndex = 0;
            this.tvRecordUsers.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvRecordUsers_NodeMouseClick);
            this.pnlButtons.Controls.Add(this.txtSerachText);
            this.pnlButtons.Controls.Add(this.LblKeySearch);
            this.pnlButtons.Controls.Add(this.btnKeySearch);
            this.pnlButtons.Controls.Add(this.btnReferRecords);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Location = new Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(739, 35);
            this.pnlButtons.TabIndex = 12;
            this.txtSerachText.Anchor = AnchorStyles.Left;
            this.txtSerachText.Location = new Point(89, 7);
            this.txtSerachText.Name = "txtSerachText";
            this.txtSerachText.Size = new Size(150, 21);
            this.txtSerachText.TabIndex = 1;
            this.txtSerachText.Visible = false;
            this.LblKeySearch.Anchor = AnchorStyles.Left;
            this.LblKeySearch.AutoSize = true;
            this.LblKeySearch.Location = new Point(18, 12);
            this.LblKeySearch.Name = "LblKeySearch";
            this.LblKeySearch.Size = new Size(65, 12);
            this.LblKeySearch.TabIndex = 6;
            this.LblKeySearch.Text = "查找关键字";
            this.LblKeySearch.Visible = false;
            this.btnKeySearch.Anchor = AnchorStyles.Left;
            this.btnKeySearch.Location = new Point(245, 7);
            this.btnKeySearch.Name = "btnKeySearch";
            this.btnKeySearch.Size = new Size(45, 23);
            this.btnKeySearch.TabIndex = 2;
            this.btnKeySearch.Text = "查找";
            this.btnKeySearch.UseVisualStyleBackColor = true;
            this.btnKeySearch.Visible = false;
            this.btnReferRecords.Anchor = AnchorStyles.Right;
            this.btnReferRecords.Location = new Point(644, 7);
            this.btnReferRecords.Name = "btnReferRecords";
            this.btnReferRecords.Size = new Size(75, 23);
            this.btnReferRecords.TabIndex = 0;
            this.btnReferRecords.Text = "刷新记录";
            this.btnReferRecords.UseVisualStyleBackColor = true;
            this.btnReferRecords.Click += new EventHandler(this.btnReferRecords_Click);
            this.pnlLoading.Controls.Add(this.pictureBox1);
            this.pnlLoading.Dock = DockStyle.Fill;
            this.pnlLoading.Location = new Point(0, 0);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new Size(739, 478);
            this.pnlLoading.TabIndex = 11;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = (Image) resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(739, 478);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(739, 478);
            base.Controls.Add(this.pnlChatRecordsForServer);
            base.Controls.Add(this.pnlLoading);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "frmChatRecordsForServer";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "查看服务器聊天记录";
            base.Load += new EventHandler(this.frmChatRecordsForServer_Load);
            this.pnlChatRecordsForServer.ResumeLayout(false);
            this.pnlRecordPanel.ResumeLayout(false);
            this.pnlRecords.ResumeLayout(false);
            this.pnlRecordBottom.ResumeLayout(false);
            this.pnlRecordBottom.PerformLayout();
            this.pnlRecordUsers.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Jumps to page 1 and fetches it again.
        /// </summary>
        private void lblFirst_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.PageIndex = 1;
            this.ChatRecordGet();
        }

        /// <summary>
        /// Jumps to PageCount as reported by the last fetch.
        /// </summary>
        private void lblLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.PageIndex = this.PageCount;
            this.ChatRecordGet();
        }

        /// <summary>
        /// Does no bounds check of its own. It relies on PageIndexSet having disabled this link on
        /// the last page.
        /// </summary>
        private void lblNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.PageIndex++;
            this.ChatRecordGet();
        }

        /// <summary>
        /// Does no bounds check of its own. It relies on PageIndexSet having disabled this link on
        /// page 1.
        /// </summary>
        private void lblPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.PageIndex--;
            this.ChatRecordGet();
        }

        /// <summary>
        /// Enables the links by position. With PageCount 5: on page 1 only next and last are
        /// enabled; on page 5 only first and previous; on page 3 all four. With PageCount 0 or 1,
        /// all four are disabled.
        /// </summary>
        private void PageIndexSet()
        {
            this.lblCurrentPage.Text = "当前页" + this.PageIndex.ToString() + "/" + this.PageCount.ToString();
            if (this.PageCount <= 1)
            {
                this.lblFirst.Enabled = false;
                this.lblPre.Enabled = false;
                this.lblNext.Enabled = false;
                this.lblLast.Enabled = false;
            }
            else if (this.PageIndex == 1)
            {
                this.lblFirst.Enabled = false;
                this.lblPre.Enabled = false;
                this.lblNext.Enabled = true;
                this.lblLast.Enabled = true;
            }
            else if (this.PageIndex == this.PageCount)
            {
                this.lblFirst.Enabled = true;
                this.lblPre.Enabled = true;
                this.lblNext.Enabled = false;
                this.lblLast.Enabled = false;
            }
            else
            {
                this.lblFirst.Enabled = true;
                this.lblPre.Enabled = true;
                this.lblNext.Enabled = true;
                this.lblLast.Enabled = true;
            }
        }

        /// <summary>
        /// Hides the main panel behind the full-form loading image while a fetch runs.
        /// </summary>
        private void ShowLoadingForm()
        {
            this.pnlChatRecordsForServer.Visible = false;
            this.pnlLoading.Visible = true;
        }

        private void StyleSet()
        {
            StyleControls.StyleForm(this);
            StyleControls.StyleButton(new Button[] { this.btnKeySearch, this.btnReferRecords });
        }

        /// <summary>
        /// Node Name holds the VisitorId string set in ChatUsersInit. Choosing another visitor
        /// resets the view to the first page.
        /// </summary>
        private void tvRecordUsers_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.ThisVisitorId = Convert.ToInt32(e.Node.Name);
            this.PageIndex = 1;
            this.ChatRecordGet();
        }

        /// <summary>
        /// Casts the browser's COM DOM to the mshtml interface used for writing the records. If the
        /// cast fails, doc2 keeps its previous value.
        /// </summary>
        private void wbRecords_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                this.doc2 = (IHTMLDocument2) this.wbRecords.Document.DomDocument;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes a single object so that both the DataTable and the record list can be passed
        /// through BeginInvoke's object array.
        /// </summary>
        private delegate void ChatRecordDelegate(object obj);
    }
}
