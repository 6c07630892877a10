/*
 * Runs one chat window for a single visitor, with an editable HTML input pane (wbChatting, put
 * into design mode) and a history pane (wbChattingRecords). On load it sets the window icon from
 * the visitor's online state and hands both browsers to Chatting.WebBrowseInit. It then fills the
 * common-phrase list and starts two background threads that fetch messages and the emoticon set
 * from ODDServices, passing the results back to the UI thread through Invoke. Sending, emoticons,
 * fonts and phrases all work through doc2, which is only set once the input browser raises
 * DocumentCompleted; until then those handlers fail inside empty catch blocks.
 */
using DalnoVo.Utils;
using ODD.ODDWinService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WindowsControlLibrary;

namespace ODD
{
    public class frmChatting : Form
    {
        private int ThisVisitorId;
        /// <summary>
        /// Holds 2 when the constructor's chatType is "5" and 0 otherwise; it picks the
        /// online-state query, the phrase type and the value given to SendMessage.
        /// </summary>
        private int ThisChatType;
        /// <summary>
        /// The same input-pane DOM seen through each mshtml interface, set in
        /// wbChatting_DocumentCompleted; of these, only doc2 is read here.
        /// </summary>
        private mshtml.IHTMLDocument doc1;
        private mshtml.IHTMLDocument2 doc2;
        private mshtml.IHTMLDocument3 doc3;
        private mshtml.IHTMLDocument4 doc4;
        private mshtml.IHTMLDocument5 doc5;
        /// <summary>
        /// The history pane's DOM under each interface; docr2 is the one handed to
        /// Chatting.SendMessage and Chatting.ChatGet.
        /// </summary>
        private mshtml.IHTMLDocument docr1;
        private mshtml.IHTMLDocument2 docr2;
        private mshtml.IHTMLDocument3 docr3;
        private mshtml.IHTMLDocument4 docr4;
        private mshtml.IHTMLDocument5 docr5;
        private IContainer components;
        private Panel pnlChattingForm;
        private Panel pnlChattingBottom;
        private Panel pnlChattingTop;
        private PictureBox pbxFaceSet;
        private PictureBox pbxFontSet;
        private Panel pnlChattingRecords;
        private WebBrowser wbChattingRecords;
        private ContextMenuStrip cmChattingMenu;
        private ToolStripMenuItem Copy;
        private ToolStripMenuItem Cut;
        private ToolStripMenuItem Paste;
        private WebBrowser wbChatting;
        private ComboBox cbxDiction;
        private Panel pnlFace;
        /// <summary>
        /// Stays null until CreateFaceMenus builds it on the UI thread after the background
        /// emoticon fetch.
        /// </summary>
        private FaceDll faceDll;
        private FontDialog FontDialog1;
        private Button btnClose;
        private Button Btn_Send;
        private Button btnChatModel;
        private Button btnChatRecords;
        private Panel panel1;
        /// <summary>
        /// The visibility that the next Face call gives pnlFace; it starts true because pnlFace
        /// starts hidden, so the first click shows it.
        /// </summary>
        private bool FaceShow = true;

        private string ThisVisitorName = string.Empty;

        /// <summary>
        /// Any chatType other than "5", null included, gives type 0. InitializeComponent must run
        /// before StyleSet, which styles the buttons it creates.
        /// </summary>
        public frmChatting(string visitorName, int visitorId, string chatType)
        {
            ThisVisitorName = visitorName;
            ThisVisitorId = visitorId;

            if (chatType == "5")
                ThisChatType = 2;
            else
                ThisChatType = 0;

            InitializeComponent();

            StyleSet();
        }

        /// <summary>
        /// Drops this visitor from ConfigInfo.VisitorIdList and starts a fresh message fetch on a
        /// background thread.
        /// </summary>
        public void Reset()
        {
            ConfigInfo.VisitorIdList.Remove(ThisVisitorId);
            ChatThreadDelegate();
        }

        private void frmChatting_Load(object sender, EventArgs e)
        {
            try
            {
                ImeApi.SetIme(this);

                // Has its own try so that a failed state lookup, such as an empty result table,
                // still lets the browsers, title and threads be set up.
                try { GetChattingState(); } catch { }

                Chatting.WebBrowseInit(this.wbChatting, this.wbChattingRecords);

                this.wbChatting.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbChatting_DocumentCompleted);
                this.wbChattingRecords.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbChattingRecords_DocumentCompleted);

                this.Text = string.Format("与 {0}({1}) 交谈中", ThisVisitorName, ThisVisitorId.ToString());

                // The phrase list is requested with type 2 for ordinary chats and with type 3 when
                // ThisChatType is 2.
                int type = 2;
                if (ThisChatType == 2)
                    type = 3;

                Chatting.CommonWordGet(cbxDiction, ThisVisitorId, type);

                // Both threads call Invoke on this form, so they need its window handle, which
                // exists by the time Load runs.
                ChatThreadDelegate();
                MainFormThreadDelegate();
            }
            catch { }
        }

        /// <summary>
        /// Fires after each load of the input browser and refreshes all five references; designMode
        /// "on" lets the user type and paste HTML into the pane.
        /// </summary>
        private void wbChatting_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                doc1 = (mshtml.IHTMLDocument)wbChatting.Document.DomDocument;
                doc2 = (mshtml.IHTMLDocument2)wbChatting.Document.DomDocument;
                doc3 = (mshtml.IHTMLDocument3)wbChatting.Document.DomDocument;
                doc4 = (mshtml.IHTMLDocument4)wbChatting.Document.DomDocument;
                doc5 = (mshtml.IHTMLDocument5)wbChatting.Document.DomDocument;
                doc2.designMode = "on";
            }
            catch { }
        }

        private void wbChattingRecords_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                docr1 = (mshtml.IHTMLDocument)wbChattingRecords.Document.DomDocument;
                docr2 = (mshtml.IHTMLDocument2)wbChattingRecords.Document.DomDocument;
                docr3 = (mshtml.IHTMLDocument3)wbChattingRecords.Document.DomDocument;
                docr4 = (mshtml.IHTMLDocument4)wbChattingRecords.Document.DomDocument;
                docr5 = (mshtml.IHTMLDocument5)wbChattingRecords.Document.DomDocument;
            }
            catch { }
        }

        private void btnChatModel_Click(object sender, EventArgs e)
        {
            btnChatModel.Image = Image.FromFile(Globals.AppPath + "/Images/System/talkingMode.gif");
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            BtnSend();
        }

        /// <summary>
        /// On a true result the history browser runs a script URL that scrolls to y = 50000, which
        /// brings the newest lines into view for any history shorter than that.
        /// </summary>
        private void BtnSend()
        {
            bool result = Chatting.SendMessage(ThisVisitorId, ThisVisitorName, doc2, docr2, ThisChatType);
            if (result)
            {
                wbChattingRecords.Navigate("javascript:scroll(0, 50000);");
            }
        }

        /// <summary>
        /// Ctrl+Enter and Alt+S both send, the same as the Send button.
        /// </summary>
        private void wbChatting_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((e.Control && e.KeyCode == Keys.Return) || (e.Alt && e.KeyCode == Keys.S))
            {
                BtnSend();
            }
        }

        private void btnChatRecords_Click(object sender, EventArgs e)
        {
            frmChattingRecord frm = new frmChattingRecord(ThisVisitorId);
            frm.Show();
        }

        private void pbxFaceSet_Click(object sender, System.EventArgs e)
        {
            Face();
        }

        /// <summary>
        /// Fetches the emoticons off the UI thread; IsBackground keeps the thread from holding the
        /// process open once the windows close.
        /// </summary>
        private void MainFormThreadDelegate()
        {
            Thread thread = new Thread(new ThreadStart(MainFormThreadMethod));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and puts a 200×130 picker, bound to the fetched
        /// DataSet, inside the 201×132 pnlFace. If obj is not a DataSet, the picker gets a null
        /// DataSource.
        /// </summary>
        private void CreateFaceMenus(object obj)
        {
            try
            {
                faceDll = new FaceDll();
                SuspendLayout();
                faceDll.DataSource = obj as DataSet;
                faceDll.FacePath = "";
                faceDll.Location = new Point(0, 0);
                faceDll.Name = "faceDll";
                faceDll.PictureInfo = "";
                faceDll.Size = new Size(200, 130);
                faceDll.TabIndex = 0;
                faceDll.FaceClick += new EventHandler(faceDll_FaceClick);
                this.pnlFace.Controls.Add(faceDll);
                ResumeLayout();
            }
            catch { }
        }

        /// <summary>
        /// Pastes an img tag, whose src is the clicked PictureBox's Tag, at the caret of the input
        /// pane. It does nothing when the selection is a control selection, such as a selected
        /// image. Face() then flips the panel, which hides it after a click on the shown picker.
        /// </summary>
        private void faceDll_FaceClick(object sender, EventArgs e)
        {
            try
            {
                mshtml.IHTMLSelectionObject doc = doc2.selection;
                if (doc.type == "Control")
                {
                    return;
                }
                mshtml.IHTMLTxtRange outstr = doc.createRange() as mshtml.IHTMLTxtRange;

                PictureBox pictureBox = (PictureBox)sender;

                outstr.pasteHTML("<img src='" + pictureBox.Tag.ToString() + "'></img>");

                Face();
            }
            catch { }
        }

        /// <summary>
        /// Trace: FaceShow true gives Visible = true and FaceShow false, so the next call hides the
        /// panel and sets FaceShow back to true.
        /// </summary>
        private void Face()
        {
            pnlFace.Visible = FaceShow;
            FaceShow = !FaceShow;
        }

        private void MainFormThreadMethod()
        {
            try
            {
                // Invoke blocks this thread until CreateFaceMenus returns; an error from the
                // service or from a closed form is swallowed.
                Invoke(new myDelegate(this.CreateFaceMenus), new object[] { ODDServices.FaceGet() });
            }
            catch { }
        }

        private delegate void myDelegate(object obj);

        /// <summary>
        /// Wraps the selected HTML, with &amp;nbsp; removed, in B, then I, then U as chosen, so
        /// bold italic "x" becomes &lt;I&gt;&lt;B&gt;x&lt;/B&gt;&lt;/I&gt;. It then wraps the
        /// result in a font tag that carries the chosen color and point size, for example 9pt.
        /// </summary>
        private void pbxFontSet_Click(object sender, System.EventArgs e)
        {
            if (FontDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    mshtml.IHTMLSelectionObject doc = doc2.selection;
                    mshtml.IHTMLTxtRange outstr = ((mshtml.IHTMLTxtRange)(doc.createRange()));
                    string instr = outstr.htmlText.Replace("&nbsp;", "");
                    if (FontDialog1.Font.Bold)
                    {
                        instr = "<B>" + instr + "</B>";
                    }
                    if (FontDialog1.Font.Italic)
                    {
                        instr = "<I>" + instr + "</I>";
                    }
                    if (FontDialog1.Font.Underline)
                    {
                        instr = "<U>" + instr + "</U>";
                    }

                    outstr.pasteHTML("<font color=" + ColorTranslator.ToHtml(FontDialog1.Color)
                                        + " style='font-size:" + FontDialog1.Font.Size + "pt;'>" + instr + "</font>");
                }
                catch { }
            }
        }

        private void ChatThreadDelegate()
        {
            Thread thread = new Thread(new ThreadStart(ChatThreadMethod));
            thread.IsBackground = true;
            thread.Start();
        }

        private void ChatThreadMethod()
        {
            try
            {
                // The service call runs on this thread, and only the rendering in ChatGet runs on
                // the UI thread.
                Invoke(new myDelegate(this.ChatGet), new object[] { ODDServices.ChatGet(ThisVisitorId) });
            }
            catch
            {
                // The error message is posted with BeginInvoke only while the handle exists, so a
                // form that is closing or never shown gets no message box.
                if (IsHandleCreated)
                    BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("聊天信息获取失败，请重试！"); }));
            }
        }

        /// <summary>
        /// An empty list leaves both panes as they are; otherwise Chatting.ChatGet writes the
        /// messages into the history DOM and the pane scrolls as it does after a send.
        /// </summary>
        private void ChatGet(object obj)
        {
            IList<ChatInfo> chatInfo = obj as IList<ChatInfo>;
            if (chatInfo.Count > 0)
            {
                Chatting.ChatGet(chatInfo, docr2, wbChatting);
                wbChattingRecords.Navigate("javascript:scroll(0, 50000);");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void StyleSet()
        {
            StyleControls.StyleForm(this);
            StyleControls.StyleButton(btnChatModel, btnChatRecords, btnClose, Btn_Send);
        }

        /// <summary>
        /// Index 0 works as a placeholder. Picking any later entry pastes its text as HTML at the
        /// caret and sets the index back to 0, which raises this event again, but the &gt; 0 check
        /// stops it there.
        /// </summary>
        private void cbxDiction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxDiction.SelectedIndex > 0)
            {
                try
                {
                    mshtml.IHTMLSelectionObject doc = doc2.selection;
                    mshtml.IHTMLTxtRange outstr = ((mshtml.IHTMLTxtRange)(doc.createRange()));
                    outstr.pasteHTML(cbxDiction.SelectedItem.ToString());

                    cbxDiction.SelectedIndex = 0;
                }
                catch { }
            }
        }

        /// <summary>
        /// Reads OnlineState from the first row of the lookup, made with the one-argument call for
        /// type 0 and with 2 otherwise. "4" shows the Offline icon and any other value shows the
        /// Online one. An empty table throws at Rows[0], which goes to the caller.
        /// </summary>
        public void GetChattingState()
        {
            string state = "";
            if (ThisChatType == 0)
            {
                using (DataTable dt = ODDServices.GetOnlineByPamarId(ThisVisitorId))
                {
                    state = dt.Rows[0]["OnlineState"].ToString();
                    dt.Dispose();
                }
            }
            else
            {
                using (DataTable dt = ODDServices.GetOnlineByPamarId(ThisVisitorId, 2))
                {
                    state = dt.Rows[0]["OnlineState"].ToString();
                    dt.Dispose();
                }
            }

            if (state == "4")
                this.Icon = new Icon(Globals.AppPath + @"/Images/System/notifys/Offline.ico");
            else
                this.Icon = new Icon(Globals.AppPath + @"/Images/System/notifys/Online.ico");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlFace sits inside pnlChattingRecords over the history browser and starts hidden, as
        /// does btnChatModel; btnClose is the CancelButton, so Esc closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChatting));
            this.pnlChattingForm = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.wbChatting = new System.Windows.Forms.WebBrowser();
            this.pnlChattingTop = new System.Windows.Forms.Panel();
            this.cbxDiction = new System.Windows.Forms.ComboBox();
            this.pbxFaceSet = new System.Windows.Forms.PictureBox();
            this.pbxFontSet = new System.Windows.Forms.PictureBox();
            this.pnlChattingBottom = new System.Windows.Forms.Panel();
            this.btnChatModel = new System.Windows.Forms.Button();
            this.btnChatRecords = new System.Windows.Forms.Button();
            this.Btn_Send = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmChattingMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlChattingRecords = new System.Windows.Forms.Panel();
            this.pnlFace = new System.Windows.Forms.Panel();
            this.wbChattingRecords = new System.Windows.Forms.WebBrowser();
            this.FontDialog1 = new System.Windows.Forms.FontDialog();
            this.pnlChattingForm.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlChattingTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFaceSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFontSet)).BeginInit();
            this.pnlChattingBottom.SuspendLayout();
            this.cmChattingMenu.SuspendLayout();
            this.pnlChattingRecords.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlChattingForm
            // 
            this.pnlChattingForm.Controls.Add(this.panel1);
            this.pnlChattingForm.Controls.Add(this.pnlChattingTop);
            this.pnlChattingForm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlChattingForm.Location = new System.Drawing.Point(10, 307);
            this.pnlChattingForm.Name = "pnlChattingForm";
            this.pnlChattingForm.Size = new System.Drawing.Size(502, 137);
            this.pnlChattingForm.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.wbChatting);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(502, 110);
            this.panel1.TabIndex = 4;
            // 
            // wbChatting
            // 
            this.wbChatting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbChatting.Location = new System.Drawing.Point(0, 0);
            this.wbChatting.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbChatting.Name = "wbChatting";
            this.wbChatting.Size = new System.Drawing.Size(500, 108);
            this.wbChatting.TabIndex = 0;
            this.wbChatting.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.wbChatting_PreviewKeyDown);
            // 
            // pnlChattingTop
            // 
            this.pnlChattingTop.Controls.Add(this.cbxDiction);
            this.pnlChattingTop.Controls.Add(this.pbxFaceSet);
            this.pnlChattingTop.Controls.Add(this.pbxFontSet);
            this.pnlChattingTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChattingTop.Location = new System.Drawing.Point(0, 0);
            this.pnlChattingTop.Name = "pnlChattingTop";
            this.pnlChattingTop.Size = new System.Drawing.Size(502, 27);
            this.pnlChattingTop.TabIndex = 1;
            // 
            // cbxDiction
            // 
            this.cbxDiction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDiction.FormattingEnabled = true;
            this.cbxDiction.Location = new System.Drawing.Point(341, 3);
            this.cbxDiction.Name = "cbxDiction";
            this.cbxDiction.Size = new System.Drawing.Size(161, 20);
            this.cbxDiction.TabIndex = 0;
            this.cbxDiction.SelectedIndexChanged += new System.EventHandler(this.cbxDiction_SelectedIndexChanged);
            // 
            // pbxFaceSet
            // 
            this.pbxFaceSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxFaceSet.Image = ((System.Drawing.Image)(resources.GetObject("pbxFaceSet.Image")));
            this.pbxFaceSet.Location = new System.Drawing.Point(48, 3);
            this.pbxFaceSet.Name = "pbxFaceSet";
            this.pbxFaceSet.Size = new System.Drawing.Size(30, 23);
            this.pbxFaceSet.TabIndex = 0;
            this.pbxFaceSet.TabStop = false;
            this.pbxFaceSet.Click += new System.EventHandler(this.pbxFaceSet_Click);
            // 
            // pbxFontSet
            // 
            this.pbxFontSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxFontSet.Image = ((System.Drawing.Image)(resources.GetObject("pbxFontSet.Image")));
            this.pbxFontSet.Location = new System.Drawing.Point(12, 3);
            this.pbxFontSet.Name = "pbxFontSet";
            this.pbxFontSet.Size = new System.Drawing.Size(30, 23);
            this.pbxFontSet.TabIndex = 0;
            this.pbxFontSet.TabStop = false;
            this.pbxFontSet.Click += new System.EventHandler(this.pbxFontSet_Click);
            // 
            // pnlChattingBottom
            // 
            this.pnlChattingBottom.Controls.Add(this.btnChatModel);
            this.pnlChattingBottom.Controls.Add(this.btnChatRecords);
            this.pnlChattingBottom.Controls.Add(this.Btn_Send);
            this.pnlChattingBottom.Controls.Add(this.btnClose);
            this.pnlChattingBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlChattingBottom.Location = new System.Drawing.Point(10, 444);
            this.pnlChattingBottom.Name = "pnlChattingBottom";
            this.pnlChattingBottom.Size = new System.Drawing.Size(502, 33);
            this.pnlChattingBottom.TabIndex = 0;
            // 
            // btnChatModel
            // 
            this.btnChatModel.Image = ((System.Drawing.Image)(resources.GetObject("btnChatModel.Image")));
            this.btnChatModel.Location = new System.Drawing.Point(93, 3);
            this.btnChatModel.Name = "btnChatModel";
            this.btnChatModel.Size = new System.Drawing.Size(75, 28);
            this.btnChatModel.TabIndex = 1;
            this.btnChatModel.UseVisualStyleBackColor = true;
            this.btnChatModel.Visible = false;
            this.btnChatModel.Click += new System.EventHandler(this.btnChatModel_Click);
            // 
            // btnChatRecords
            // 
            this.btnChatRecords.Image = ((System.Drawing.Image)(resources.GetObject("btnChatRecords.Image")));
            this.btnChatRecords.Location = new System.Drawing.Point(7, 3);
            this.btnChatRecords.Name = "btnChatRecords";
            this.btnChatRecords.Size = new System.Drawing.Size(75, 28);
            this.btnChatRecords.TabIndex = 0;
            this.btnChatRecords.UseVisualStyleBackColor = true;
            this.btnChatRecords.Click += new System.EventHandler(this.btnChatRecords_Click);
            // 
            // Btn_Send
            // 
            this.Btn_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Send.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Send.Image")));
            this.Btn_Send.Location = new System.Drawing.Point(334, 3);
            this.Btn_Send.Name = "Btn_Send";
            this.Btn_Send.Size = new System.Drawing.Size(75, 28);
            this.Btn_Send.TabIndex = 3;
            this.Btn_Send.UseVisualStyleBackColor = true;
            this.Btn_Send.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(418, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cmChattingMenu
            // 
            this.cmChattingMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Copy,
            this.Cut,
            this.Paste});
            this.cmChattingMenu.Name = "CM_ChattingMenu";
            this.cmChattingMenu.Size = new System.Drawing.Size(95, 70);
            // 
            // Copy
            // 
            this.Copy.Name = "Copy";
            this.Copy.Size = new System.Drawing.Size(94, 22);
            this.Copy.Text = "复制";
            // 
            // Cut
            // 
            this.Cut.Name = "Cut";
            this.Cut.Size = new System.Drawing.Size(94, 22);
            this.Cut.Text = "剪切";
            // 
            // Paste
            // 
            this.Paste.Name = "Paste";
            this.Paste.Size = new System.Drawing.Size(94, 22);
            this.Paste.Text = "粘贴";
            // 
            // pnlChattingRecords
            // 
            this.pnlChattingRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChattingRecords.Controls.Add(this.pnlFace);
            this.pnlChattingRecords.Controls.Add(this.wbChattingRecords);
            this.pnlChattingRecords.Location = new System.Drawing.Point(10, 10);
            this.pnlChattingRecords.Name = "pnlChattingRecords";
            this.pnlChattingRecords.Size = new System.Drawing.Size(502, 296);
            this.pnlChattingRecords.TabIndex = 2;
            // 
            // pnlFace
            // 
            this.pnlFace.Location = new System.Drawing.Point(42, 162);
            this.pnlFace.Name = "pnlFace";
            this.pnlFace.Size = new System.Drawing.Size(201, 132);
            this.pnlFace.TabIndex = 1;
            this.pnlFace.Visible = false;
            // 
            // wbChattingRecords
            // 
            this.wbChattingRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbChattingRecords.Location = new System.Drawing.Point(0, 0);
            this.wbChattingRecords.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbChattingRecords.Name = "wbChattingRecords";
            this.wbChattingRecords.Size = new System.Drawing.Size(500, 294);
            this.wbChattingRecords.TabIndex = 0;
            // 
            // FontDialog1
            // 
            this.FontDialog1.ShowColor = true;
            // 
            // frmChatting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(522, 487);
            this.Controls.Add(this.pnlChattingForm);
            this.Controls.Add(this.pnlChattingBottom);
            this.Controls.Add(this.pnlChattingRecords);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MaximizeBox = false;
            this.Name = "frmChatting";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ODDChattingForm";
            this.Load += new System.EventHandler(this.frmChatting_Load);
            this.pnlChattingForm.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlChattingTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxFaceSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFontSet)).EndInit();
            this.pnlChattingBottom.ResumeLayout(false);
            this.cmChattingMenu.ResumeLayout(false);
            this.pnlChattingRecords.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
