/*
 * Lists a user's website messages page by page, shows the selected message's details, and lets the
 * user mark a message read or unread or delete it through ODDServices. On load a worker thread
 * fetches the user's websites; choosing one sets WebId and triggers MessageGet, which fetches one
 * page on a worker thread and hands it to MessageInit on the UI thread. MessageInit binds the
 * grid, loads the first row's details and recalculates the pager with PageIndexSet. The fields
 * WebId, IsRead, PageIndex and PageSize are set on the UI thread and read by the worker threads.
 * Each service call runs off the UI thread and reaches controls only through Invoke or
 * BeginInvoke.
 */
namespace ODD
{
    using DalnoVo.Utils;
    using ODD.ODDWinService;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class frmMessages : Form
    {
        /// <summary>
        /// PageCount is filled by reference from the service and used as the total record count,
        /// while IndexCount holds the number of pages that PageIndexSet derives from it.
        /// </summary>
        private int PageSize = 20;
        private int PageIndex = 1;
        private int PageCount = 1;
        private int IndexCount = 1;
        private int WebId;
        private int IsRead;
        private int MessageId;
        /// <summary>
        /// Set while MessageInit rebinds the grid, so the SelectionChanged events raised by binding
        /// do not each start a detail fetch.
        /// </summary>
        private bool IsDataLoading;
        private Button btnDeleteRecords;
        private Button btnKeySearch;
        private Button btnReferRecords;
        private ComboBox cbIsRead;
        private CheckBox cbxReadState;
        private ComboBox cbxWebId;
        private ComboBox cbxWebName;
        private IContainer components;
        private DataGridViewTextBoxColumn ClientCompanyName;
        private DataGridViewTextBoxColumn DateTimeFlag;
        private DataGridView dgvMessages;
        private Label lblCompanyAddress;
        private Label lblCompanyName;
        private Label lblCurrentCompany;
        private LinkLabel lblFirst;
        private LinkLabel lblLast;
        private Label lblCurrentPage;
        private Label lblEmail;
        private Label lblKeySearch;
        private Label lblMessageCount;
        private Label lblName;
        private LinkLabel lblNext;
        private LinkLabel lblPre;
        private Label lblSubject;
        private Label lblTelphone;
        private DataGridViewTextBoxColumn MessageSubject;
        private Panel panel6;
        private Panel pnlButtons;
        private Panel pnlLoading;
        private Panel pnlMessage;
        private Panel pnlMessageDetail;
        private Panel pnlMessageDetailLeft;
        private Panel pnlMessageList;
        private Panel pnlRecordBottom;
        private TextBox textBox1;
        private TextBox txtCompanyAddress;
        private TextBox txtCompanyName;
        private TextBox txtContent;
        private TextBox txtEmail;
        private TextBox txtName;
        private TextBox txtSuject;
        private TextBox txtTelphone;
        private PictureBox pictureBox1;
        private DataGridViewTextBoxColumn RefferUrl;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewCheckBoxColumn IsReaded;
        private GroupBox gbMessageDetailBod;

        public frmMessages()
        {
            this.InitializeComponent();
            this.StyleSet();
        }

        private void btnDeleteRecords_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ThreadStart(this.MessageDeleteThread));
            thread.Start();
        }

        private void btnReferRecords_Click(object sender, EventArgs e)
        {
            this.MessageGet();
        }

        private void cbIsRead_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0 and 1 are passed to the service unchanged, and the third item (index 2)
            // becomes -1.
            if (this.cbIsRead.SelectedIndex <= 1)
            {
                this.IsRead = this.cbIsRead.SelectedIndex;
            }
            else
            {
                this.IsRead = -1;
            }
            // A new filter changes the result set, so paging restarts at page 1.
            this.PageIndex = 1;
            this.MessageGet();
        }

        private void cbxReadState_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ThreadStart(this.MessageStateThread));
            thread.Start();
        }

        private void cbxWebName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // cbxWebId holds the ids in the same order as cbxWebName holds the names, so
                // copying the index picks the matching id.
                this.cbxWebId.SelectedIndex = this.cbxWebName.SelectedIndex;
                this.WebId = Convert.ToInt32(this.cbxWebId.SelectedItem);
                // If this changes the filter index, its handler also resets the page and reloads
                // before the MessageGet below runs.
                this.cbIsRead.SelectedIndex = 0;
                this.MessageGet();
            }
            catch
            {
            }
        }

        private void dgvMessages_SelectionChanged(object sender, EventArgs e)
        {
            if (!this.IsDataLoading)
            {
                try
                {
                    // Cell 0 is the hidden Id column, which MessageInit binds to MessageId.
                    this.MessageId = (int)this.dgvMessages.CurrentRow.Cells[0].Value;
                    Thread thread = new Thread(new ThreadStart(this.MessageInfoGetThread));
                    thread.Start();
                }
                catch
                {
                }
            }
        }

        private void MessageDelete()
        {
            if (this.dgvMessages.CurrentRow == null)
            {
                MessageShow.ShowMessage("请选择要删除的客户留言");
            }
            else if (MessageShow.ShowMessageYesNo("是否确定删除记录" + this.dgvMessages.CurrentRow.Cells[1].Value, "消息助手") == DialogResult.Yes)
            {
                try
                {
                    // The message is removed through MessageUpdate, with true and 2 passed as its
                    // last two arguments.
                    ODDServices.MessageUpdate(Convert.ToInt32(this.dgvMessages.CurrentRow.Cells[0].Value), true, 2);
                    // If the deleted row was the only one on a page after the first, that page
                    // will be empty, so the view steps back one page. For example, with 21 records
                    // the second page holds one row, and deleting it reloads page 1.
                    if (this.dgvMessages.Rows.Count == 1 && this.PageIndex > 1)
                    {
                        this.PageIndex--;
                    }
                    this.MessageGet();
                    MessageShow.ShowMessage("删除记录成功");
                }
                catch
                {
                    MessageShow.ShowMessage("删除记录失败，请重试!");
                }
            }
        }

        private void MessageDeleteThread()
        {
            try
            {
                // Invoke runs the whole deletion on the UI thread, because it reads the grid's
                // current row and shows dialogs.
                this.Invoke(new MessageDelegate(this.MessageDelete));
            }
            catch
            {
            }
        }

        private void MessageGet()
        {
            Thread thread = new Thread(new ThreadStart(this.MessageGetThreadMethod));
            // As a background thread it does not keep the process alive if the form closes during
            // the request.
            thread.IsBackground = true;
            thread.Start();
        }

        private void MessageGetThreadMethod()
        {
            try
            {
                // The service call runs on this worker thread and writes the total record count
                // into PageCount by reference before the UI thread reads it in PageIndexSet.
                object[] parameters = new object[] { ODDServices.MessageGet(this.WebId, this.IsRead, this.PageIndex, this.PageSize, ref this.PageCount) };
                this.BeginInvoke(new myDelegate(this.MessageInit), parameters);
                this.BeginInvoke(new MethodInvoker(HideLoadingForm));
            }
            catch
            {
                // BeginInvoke needs a window handle, so no report is posted once the form has no
                // handle.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(HideLoadingForm));
                    this.BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("无法响应,请检查网络或与供应商联系!"); }));
                }
            }
        }

        private void MessageInfoGet(MessageInfo messageInfo)
        {
            this.txtSuject.Text = messageInfo.MessageSubject;
            this.txtContent.Text = messageInfo.MessageContent;
            this.txtName.Text = messageInfo.ClientName;
            this.txtEmail.Text = messageInfo.ClientEmail;
            this.txtTelphone.Text = messageInfo.ClientPhone;
            this.txtCompanyName.Text = messageInfo.ClientCompanyName;
            this.txtCompanyAddress.Text = messageInfo.ClientCompanyAddress;
            this.cbxReadState.Checked = messageInfo.IsRead;
        }

        private void MessageInfoGetThread()
        {
            try
            {
                object[] args = new object[] { ODDServices.MessageGetById(this.MessageId) };
                // Invoke blocks this worker until the text boxes are filled on the UI thread.
                this.Invoke(new MessageInfoGetDelegate(this.MessageInfoGet), args);
            }
            catch
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("留言详情获取失败，请重试！"); }));
                }
            }
        }

        private void MessageInit(object o)
        {
            this.IsDataLoading = true;
            IList<MessageInfo> list = o as IList<MessageInfo>;
            this.dgvMessages.AutoGenerateColumns = false;
            this.dgvMessages.DataSource = list;
            // The grid's columns are bound by position, so this mapping depends on the column
            // order in InitializeComponent: Id, subject, company, source, time, read flag.
            this.dgvMessages.Columns[0].DataPropertyName = "MessageId";
            this.dgvMessages.Columns[1].DataPropertyName = "MessageSubject";
            this.dgvMessages.Columns[2].DataPropertyName = "ClientCompanyName";
            this.dgvMessages.Columns[3].DataPropertyName = "ReferUrl";
            this.dgvMessages.Columns[4].DataPropertyName = "TimeFlag";
            this.dgvMessages.Columns[5].DataPropertyName = "IsRead";
            this.IsDataLoading = false;
            // An empty page loads no details, so the detail boxes keep the last message shown.
            if (list.Count > 0)
            {
                // The first row's details are loaded directly, because selection events raised
                // during binding were ignored.
                this.MessageId = list[0].MessageId;
                Thread thread = new Thread(new ThreadStart(this.MessageInfoGetThread));
                thread.Start();
            }
            this.PageIndexSet();
        }

        private void frmMessages_Load(object sender, EventArgs e)
        {
            this.WebNameGet();
        }

        private void WebNameGet()
        {
            Thread thread = new Thread(new ThreadStart(this.WebNameGetThreadMethod));
            thread.IsBackground = true;
            thread.Start();
        }

        private void WebNameGetThreadMethod()
        {
            try
            {
                // The loading panel is queued before the fetch and stays visible until MessageGet
                // or the error path hides it.
                this.BeginInvoke(new MethodInvoker(this.ShowLoadingForm));
                object[] parameters = new object[] { Users.UserWebGetByUserId() };
                this.BeginInvoke(new myDelegate(this.WebNameInit), parameters);
            }
            catch
            {
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(this.HideLoadingForm));
                    this.BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("无法响应,请检查网络或与供应商联系!"); }));
                }
            }
        }

        private void WebNameInit(object obj)
        {
            IList<WebInfo> list = obj as IList<WebInfo>;
            foreach (WebInfo info in list)
            {
                this.cbxWebId.Items.Add(info.WebId);
                this.cbxWebName.Items.Add(info.WebName);
            }
            // Selecting the first website raises cbxWebName_SelectedIndexChanged, which starts the
            // first message load.
            if (list.Count > 0)
            {
                this.cbxWebName.SelectedIndex = 0;
            }
            else
            {
                // With no websites no message load runs to hide the loading panel, so it is hidden
                // here.
                this.BeginInvoke(new MethodInvoker(this.HideLoadingForm));
            }
        }

        /// <summary>
        /// Builds the layout: pnlMessage and pnlLoading both fill the form and both start hidden
        /// until ShowLoadingForm or HideLoadingForm shows one of them, and cbxWebId sits at the
        /// same location as cbxWebName.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessages));
            this.pnlMessageList = new System.Windows.Forms.Panel();
            this.dgvMessages = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClientCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefferUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateTimeFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsReaded = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pnlRecordBottom = new System.Windows.Forms.Panel();
            this.lblMessageCount = new System.Windows.Forms.Label();
            this.lblLast = new System.Windows.Forms.LinkLabel();
            this.lblNext = new System.Windows.Forms.LinkLabel();
            this.lblPre = new System.Windows.Forms.LinkLabel();
            this.lblFirst = new System.Windows.Forms.LinkLabel();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.pnlMessageDetail = new System.Windows.Forms.Panel();
            this.gbMessageDetailBod = new System.Windows.Forms.GroupBox();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.pnlMessageDetailLeft = new System.Windows.Forms.Panel();
            this.cbxReadState = new System.Windows.Forms.CheckBox();
            this.txtCompanyAddress = new System.Windows.Forms.TextBox();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtTelphone = new System.Windows.Forms.TextBox();
            this.lblCompanyAddress = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtSuject = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblTelphone = new System.Windows.Forms.Label();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cbIsRead = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblKeySearch = new System.Windows.Forms.Label();
            this.btnKeySearch = new System.Windows.Forms.Button();
            this.btnReferRecords = new System.Windows.Forms.Button();
            this.btnDeleteRecords = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblCurrentCompany = new System.Windows.Forms.Label();
            this.cbxWebName = new System.Windows.Forms.ComboBox();
            this.cbxWebId = new System.Windows.Forms.ComboBox();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlMessageList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessages)).BeginInit();
            this.pnlRecordBottom.SuspendLayout();
            this.pnlMessageDetail.SuspendLayout();
            this.gbMessageDetailBod.SuspendLayout();
            this.pnlMessageDetailLeft.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMessageList
            // 
            this.pnlMessageList.Controls.Add(this.dgvMessages);
            this.pnlMessageList.Controls.Add(this.pnlRecordBottom);
            this.pnlMessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessageList.Location = new System.Drawing.Point(0, 71);
            this.pnlMessageList.Name = "pnlMessageList";
            this.pnlMessageList.Size = new System.Drawing.Size(663, 292);
            this.pnlMessageList.TabIndex = 8;
            // 
            // dgvMessages
            // 
            this.dgvMessages.AllowUserToAddRows = false;
            this.dgvMessages.AllowUserToResizeColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMessages.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMessages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.MessageSubject,
            this.ClientCompanyName,
            this.RefferUrl,
            this.DateTimeFlag,
            this.IsReaded});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMessages.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMessages.Location = new System.Drawing.Point(0, 0);
            this.dgvMessages.MultiSelect = false;
            this.dgvMessages.Name = "dgvMessages";
            this.dgvMessages.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMessages.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMessages.RowHeadersWidth = 5;
            this.dgvMessages.RowTemplate.Height = 23;
            this.dgvMessages.Size = new System.Drawing.Size(663, 272);
            this.dgvMessages.TabIndex = 0;
            this.dgvMessages.SelectionChanged += new System.EventHandler(this.dgvMessages_SelectionChanged);
            // 
            // Id
            // 
            this.Id.HeaderText = "MessageId";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Visible = false;
            // 
            // MessageSubject
            // 
            this.MessageSubject.HeaderText = "留言标题";
            this.MessageSubject.Name = "MessageSubject";
            this.MessageSubject.ReadOnly = true;
            this.MessageSubject.Width = 120;
            // 
            // ClientCompanyName
            // 
            this.ClientCompanyName.HeaderText = "留言公司";
            this.ClientCompanyName.Name = "ClientCompanyName";
            this.ClientCompanyName.ReadOnly = true;
            this.ClientCompanyName.Width = 140;
            // 
            // RefferUrl
            // 
            this.RefferUrl.HeaderText = "来源网站";
            this.RefferUrl.Name = "RefferUrl";
            this.RefferUrl.ReadOnly = true;
            this.RefferUrl.Width = 200;
            // 
            // DateTimeFlag
            // 
            this.DateTimeFlag.HeaderText = "留言时间";
            this.DateTimeFlag.Name = "DateTimeFlag";
            this.DateTimeFlag.ReadOnly = true;
            // 
            // IsReaded
            // 
            this.IsReaded.FalseValue = "false";
            this.IsReaded.HeaderText = "是否已读";
            this.IsReaded.Name = "IsReaded";
            this.IsReaded.ReadOnly = true;
            this.IsReaded.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsReaded.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.IsReaded.TrueValue = "true";
            this.IsReaded.Width = 80;
            // 
            // pnlRecordBottom
            // 
            this.pnlRecordBottom.Controls.Add(this.lblMessageCount);
            this.pnlRecordBottom.Controls.Add(this.lblLast);
            this.pnlRecordBottom.Controls.Add(this.lblNext);
            this.pnlRecordBottom.Controls.Add(this.lblPre);
            this.pnlRecordBottom.Controls.Add(this.lblFirst);
            this.pnlRecordBottom.Controls.Add(this.lblCurrentPage);
            this.pnlRecordBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRecordBottom.Location = new System.Drawing.Point(0, 272);
            this.pnlRecordBottom.Name = "pnlRecordBottom";
            this.pnlRecordBottom.Size = new System.Drawing.Size(663, 20);
            this.pnlRecordBottom.TabIndex = 5;
            // 
            // lblMessageCount
            // 
            this.lblMessageCount.AutoSize = true;
            this.lblMessageCount.Location = new System.Drawing.Point(452, 6);
            this.lblMessageCount.Name = "lblMessageCount";
            this.lblMessageCount.Size = new System.Drawing.Size(0, 12);
            this.lblMessageCount.TabIndex = 4;
            // 
            // lblLast
            // 
            this.lblLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLast.AutoSize = true;
            this.lblLast.Location = new System.Drawing.Point(621, 6);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new System.Drawing.Size(29, 12);
            this.lblLast.TabIndex = 3;
            this.lblLast.TabStop = true;
            this.lblLast.Text = "尾页";
            this.lblLast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLast_LinkClicked);
            // 
            // lblNext
            // 
            this.lblNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNext.AutoSize = true;
            this.lblNext.Location = new System.Drawing.Point(584, 6);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(29, 12);
            this.lblNext.TabIndex = 2;
            this.lblNext.TabStop = true;
            this.lblNext.Text = "下页";
            this.lblNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNext_LinkClicked);
            // 
            // lblPre
            // 
            this.lblPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPre.AutoSize = true;
            this.lblPre.Location = new System.Drawing.Point(547, 6);
            this.lblPre.Name = "lblPre";
            this.lblPre.Size = new System.Drawing.Size(29, 12);
            this.lblPre.TabIndex = 1;
            this.lblPre.TabStop = true;
            this.lblPre.Text = "上页";
            this.lblPre.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPre_LinkClicked);
            // 
            // lblFirst
            // 
            this.lblFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFirst.AutoSize = true;
            this.lblFirst.Location = new System.Drawing.Point(510, 6);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(29, 12);
            this.lblFirst.TabIndex = 0;
            this.lblFirst.TabStop = true;
            this.lblFirst.Text = "首页";
            this.lblFirst.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFirst_LinkClicked);
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.AutoSize = true;
            this.lblCurrentPage.Location = new System.Drawing.Point(381, 6);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(59, 12);
            this.lblCurrentPage.TabIndex = 0;
            this.lblCurrentPage.Text = "当前页1/2";
            // 
            // pnlMessageDetail
            // 
            this.pnlMessageDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMessageDetail.Controls.Add(this.gbMessageDetailBod);
            this.pnlMessageDetail.Controls.Add(this.pnlMessageDetailLeft);
            this.pnlMessageDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMessageDetail.Location = new System.Drawing.Point(0, 363);
            this.pnlMessageDetail.Name = "pnlMessageDetail";
            this.pnlMessageDetail.Size = new System.Drawing.Size(663, 175);
            this.pnlMessageDetail.TabIndex = 9;
            // 
            // gbMessageDetailBod
            // 
            this.gbMessageDetailBod.Controls.Add(this.txtContent);
            this.gbMessageDetailBod.Location = new System.Drawing.Point(327, 5);
            this.gbMessageDetailBod.Name = "gbMessageDetailBod";
            this.gbMessageDetailBod.Size = new System.Drawing.Size(331, 166);
            this.gbMessageDetailBod.TabIndex = 3;
            this.gbMessageDetailBod.TabStop = false;
            this.gbMessageDetailBod.Text = "留言内容";
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(3, 17);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.txtContent.Size = new System.Drawing.Size(322, 145);
            this.txtContent.TabIndex = 0;
            // 
            // pnlMessageDetailLeft
            // 
            this.pnlMessageDetailLeft.Controls.Add(this.cbxReadState);
            this.pnlMessageDetailLeft.Controls.Add(this.txtCompanyAddress);
            this.pnlMessageDetailLeft.Controls.Add(this.txtCompanyName);
            this.pnlMessageDetailLeft.Controls.Add(this.lblSubject);
            this.pnlMessageDetailLeft.Controls.Add(this.lblName);
            this.pnlMessageDetailLeft.Controls.Add(this.txtTelphone);
            this.pnlMessageDetailLeft.Controls.Add(this.lblCompanyAddress);
            this.pnlMessageDetailLeft.Controls.Add(this.lblEmail);
            this.pnlMessageDetailLeft.Controls.Add(this.lblCompanyName);
            this.pnlMessageDetailLeft.Controls.Add(this.txtSuject);
            this.pnlMessageDetailLeft.Controls.Add(this.txtName);
            this.pnlMessageDetailLeft.Controls.Add(this.txtEmail);
            this.pnlMessageDetailLeft.Controls.Add(this.lblTelphone);
            this.pnlMessageDetailLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMessageDetailLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlMessageDetailLeft.Name = "pnlMessageDetailLeft";
            this.pnlMessageDetailLeft.Size = new System.Drawing.Size(324, 173);
            this.pnlMessageDetailLeft.TabIndex = 2;
            // 
            // cbxReadState
            // 
            this.cbxReadState.AutoSize = true;
            this.cbxReadState.Location = new System.Drawing.Point(261, 12);
            this.cbxReadState.Name = "cbxReadState";
            this.cbxReadState.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxReadState.Size = new System.Drawing.Size(48, 16);
            this.cbxReadState.TabIndex = 1;
            this.cbxReadState.Text = "已读";
            this.cbxReadState.UseVisualStyleBackColor = true;
            this.cbxReadState.Click += new System.EventHandler(this.cbxReadState_Click);
            // 
            // txtCompanyAddress
            // 
            this.txtCompanyAddress.Location = new System.Drawing.Point(84, 147);
            this.txtCompanyAddress.Name = "txtCompanyAddress";
            this.txtCompanyAddress.ReadOnly = true;
            this.txtCompanyAddress.Size = new System.Drawing.Size(237, 21);
            this.txtCompanyAddress.TabIndex = 6;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(84, 121);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.ReadOnly = true;
            this.txtCompanyName.Size = new System.Drawing.Size(237, 21);
            this.txtCompanyName.TabIndex = 5;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(13, 14);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(65, 12);
            this.lblSubject.TabIndex = 0;
            this.lblSubject.Text = "留言标题：";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(13, 39);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "客户名称：";
            // 
            // txtTelphone
            // 
            this.txtTelphone.Location = new System.Drawing.Point(84, 94);
            this.txtTelphone.Name = "txtTelphone";
            this.txtTelphone.ReadOnly = true;
            this.txtTelphone.Size = new System.Drawing.Size(237, 21);
            this.txtTelphone.TabIndex = 4;
            // 
            // lblCompanyAddress
            // 
            this.lblCompanyAddress.AutoSize = true;
            this.lblCompanyAddress.Location = new System.Drawing.Point(13, 150);
            this.lblCompanyAddress.Name = "lblCompanyAddress";
            this.lblCompanyAddress.Size = new System.Drawing.Size(65, 12);
            this.lblCompanyAddress.TabIndex = 0;
            this.lblCompanyAddress.Text = "公司地址：";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(13, 67);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(65, 12);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "客户邮箱：";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(13, 124);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(65, 12);
            this.lblCompanyName.TabIndex = 0;
            this.lblCompanyName.Text = "公司名称：";
            // 
            // txtSuject
            // 
            this.txtSuject.Location = new System.Drawing.Point(84, 11);
            this.txtSuject.Name = "txtSuject";
            this.txtSuject.ReadOnly = true;
            this.txtSuject.Size = new System.Drawing.Size(170, 21);
            this.txtSuject.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(84, 36);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(237, 21);
            this.txtName.TabIndex = 2;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(84, 64);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new System.Drawing.Size(237, 21);
            this.txtEmail.TabIndex = 3;
            // 
            // lblTelphone
            // 
            this.lblTelphone.AutoSize = true;
            this.lblTelphone.Location = new System.Drawing.Point(13, 97);
            this.lblTelphone.Name = "lblTelphone";
            this.lblTelphone.Size = new System.Drawing.Size(65, 12);
            this.lblTelphone.TabIndex = 0;
            this.lblTelphone.Text = "客户电话：";
            // 
            // pnlMessage
            // 
            this.pnlMessage.Controls.Add(this.pnlMessageList);
            this.pnlMessage.Controls.Add(this.pnlButtons);
            this.pnlMessage.Controls.Add(this.panel6);
            this.pnlMessage.Controls.Add(this.pnlMessageDetail);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessage.Location = new System.Drawing.Point(8, 8);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(663, 538);
            this.pnlMessage.TabIndex = 7;
            this.pnlMessage.Visible = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cbIsRead);
            this.pnlButtons.Controls.Add(this.textBox1);
            this.pnlButtons.Controls.Add(this.lblKeySearch);
            this.pnlButtons.Controls.Add(this.btnKeySearch);
            this.pnlButtons.Controls.Add(this.btnReferRecords);
            this.pnlButtons.Controls.Add(this.btnDeleteRecords);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 36);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(663, 35);
            this.pnlButtons.TabIndex = 19;
            // 
            // cbIsRead
            // 
            this.cbIsRead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIsRead.FormattingEnabled = true;
            this.cbIsRead.Items.AddRange(new object[] {
            "未读留言",
            "已读留言",
            "全部留言"});
            this.cbIsRead.Location = new System.Drawing.Point(191, 7);
            this.cbIsRead.Name = "cbIsRead";
            this.cbIsRead.Size = new System.Drawing.Size(121, 20);
            this.cbIsRead.TabIndex = 0;
            this.cbIsRead.SelectedIndexChanged += new System.EventHandler(this.cbIsRead_SelectedIndexChanged);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(454, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(150, 21);
            this.textBox1.TabIndex = 3;
            this.textBox1.Visible = false;
            // 
            // lblKeySearch
            // 
            this.lblKeySearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKeySearch.AutoSize = true;
            this.lblKeySearch.Location = new System.Drawing.Point(383, 11);
            this.lblKeySearch.Name = "lblKeySearch";
            this.lblKeySearch.Size = new System.Drawing.Size(65, 12);
            this.lblKeySearch.TabIndex = 3;
            this.lblKeySearch.Text = "查找关键字";
            this.lblKeySearch.Visible = false;
            // 
            // btnKeySearch
            // 
            this.btnKeySearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKeySearch.Location = new System.Drawing.Point(610, 6);
            this.btnKeySearch.Name = "btnKeySearch";
            this.btnKeySearch.Size = new System.Drawing.Size(41, 23);
            this.btnKeySearch.TabIndex = 4;
            this.btnKeySearch.Text = "查找";
            this.btnKeySearch.UseVisualStyleBackColor = true;
            this.btnKeySearch.Visible = false;
            // 
            // btnReferRecords
            // 
            this.btnReferRecords.Location = new System.Drawing.Point(109, 6);
            this.btnReferRecords.Name = "btnReferRecords";
            this.btnReferRecords.Size = new System.Drawing.Size(75, 23);
            this.btnReferRecords.TabIndex = 2;
            this.btnReferRecords.Text = "刷新";
            this.btnReferRecords.UseVisualStyleBackColor = true;
            this.btnReferRecords.Click += new System.EventHandler(this.btnReferRecords_Click);
            // 
            // btnDeleteRecords
            // 
            this.btnDeleteRecords.Location = new System.Drawing.Point(12, 6);
            this.btnDeleteRecords.Name = "btnDeleteRecords";
            this.btnDeleteRecords.Size = new System.Drawing.Size(91, 23);
            this.btnDeleteRecords.TabIndex = 1;
            this.btnDeleteRecords.Text = "删除所选留言";
            this.btnDeleteRecords.UseVisualStyleBackColor = true;
            this.btnDeleteRecords.Click += new System.EventHandler(this.btnDeleteRecords_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblCurrentCompany);
            this.panel6.Controls.Add(this.cbxWebName);
            this.panel6.Controls.Add(this.cbxWebId);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(663, 36);
            this.panel6.TabIndex = 20;
            // 
            // lblCurrentCompany
            // 
            this.lblCurrentCompany.AutoSize = true;
            this.lblCurrentCompany.Location = new System.Drawing.Point(14, 12);
            this.lblCurrentCompany.Name = "lblCurrentCompany";
            this.lblCurrentCompany.Size = new System.Drawing.Size(65, 12);
            this.lblCurrentCompany.TabIndex = 2;
            this.lblCurrentCompany.Text = "当前网站：";
            // 
            // cbxWebName
            // 
            this.cbxWebName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWebName.FormattingEnabled = true;
            this.cbxWebName.Location = new System.Drawing.Point(85, 9);
            this.cbxWebName.Name = "cbxWebName";
            this.cbxWebName.Size = new System.Drawing.Size(247, 20);
            this.cbxWebName.TabIndex = 1;
            this.cbxWebName.SelectedIndexChanged += new System.EventHandler(this.cbxWebName_SelectedIndexChanged);
            // 
            // cbxWebId
            // 
            this.cbxWebId.FormattingEnabled = true;
            this.cbxWebId.Location = new System.Drawing.Point(85, 9);
            this.cbxWebId.Name = "cbxWebId";
            this.cbxWebId.Size = new System.Drawing.Size(175, 20);
            this.cbxWebId.TabIndex = 5;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Controls.Add(this.pictureBox1);
            this.pnlLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoading.Location = new System.Drawing.Point(8, 8);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(663, 538);
            this.pnlLoading.TabIndex = 8;
            this.pnlLoading.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(222, 184);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(218, 122);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // frmMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 554);
            this.Controls.Add(this.pnlMessage);
            this.Controls.Add(this.pnlLoading);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMessages";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看客户留言";
            this.Load += new System.EventHandler(this.frmMessages_Load);
            this.pnlMessageList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessages)).EndInit();
            this.pnlRecordBottom.ResumeLayout(false);
            this.pnlRecordBottom.PerformLayout();
            this.pnlMessageDetail.ResumeLayout(false);
            this.gbMessageDetailBod.ResumeLayout(false);
            this.gbMessageDetailBod.PerformLayout();
            this.pnlMessageDetailLeft.ResumeLayout(false);
            this.pnlMessageDetailLeft.PerformLayout();
            this.pnlMessage.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private void lblFirst_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.PageIndex = 1;
            this.MessageGet();
        }

        private void lblLast_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // IndexCount comes from the last PageIndexSet call, so this jumps to the last page of
            // the most recent result.
            this.PageIndex = this.IndexCount;
            this.MessageGet();
        }

        private void lblNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // No bounds check is made here; PageIndexSet disables this link on the last page.
            this.PageIndex++;
            this.MessageGet();
        }

        private void lblPre_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // PageIndexSet disables this link on the first page, which keeps PageIndex at 1 or
            // above.
            this.PageIndex--;
            this.MessageGet();
        }

        private void MessageState()
        {
            try
            {
                // Sends the checkbox's new state for the current row to the service, then mirrors
                // it in cell 5 (the read column) so the grid matches without a reload.
                ODDServices.MessageUpdate(Convert.ToInt32(this.dgvMessages.CurrentRow.Cells[0].Value), this.cbxReadState.Checked);
                this.dgvMessages.CurrentRow.Cells[5].Value = this.cbxReadState.Checked;
            }
            catch
            {
                MessageShow.ShowMessage("留言状态修改失败，请重试！");
            }
        }

        private void MessageStateThread()
        {
            try
            {
                this.Invoke(new MessageDelegate(this.MessageState));
            }
            catch
            {
            }
        }

        private void PageIndexSet()
        {
            // Rounds up the record count divided by the page size. For example, 45 records at 20
            // per page gives 45 % 20 = 5 > 0, so 45 / 20 + 1 = 3 pages.
            if ((this.PageCount % this.PageSize) > 0)
            {
                this.IndexCount = (this.PageCount / this.PageSize) + 1;
            }
            else
            {
                // An exact multiple needs no extra page, for example 40 records gives 2 pages.
                // Zero records still counts as one page, so the label never shows 1/0.
                this.IndexCount = Math.Max(1, this.PageCount / this.PageSize);
            }
            this.lblCurrentPage.Text = "当前" + this.PageIndex.ToString() + "/" + this.IndexCount.ToString() + "页";
            this.lblMessageCount.Text = "共" + this.PageCount.ToString() + "条记录";
            // A single page disables every link. Otherwise links that would move past the first or
            // last page are disabled.
            if (this.IndexCount <= 1)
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
            else if (this.PageIndex == this.IndexCount)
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
        /// The two panels fill the same area, so only one of them is shown at a time.
        /// </summary>
        private void ShowLoadingForm()
        {
            this.pnlMessage.Visible = false;
            this.pnlLoading.Visible = true;
        }

        private void HideLoadingForm()
        {
            this.pnlMessage.Visible = true;
            this.pnlLoading.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void StyleSet()
        {
            // Applies the shared StyleControls styling to the form and to the two visible action
            // buttons.
            StyleControls.StyleForm(this);
            StyleControls.StyleButton(new Button[] { this.btnDeleteRecords, this.btnReferRecords });
        }

        /// <summary>
        /// These typed delegates let Invoke and BeginInvoke call the UI-thread methods with the
        /// matching signature.
        /// </summary>
        private delegate void MessageDelegate();

        private delegate void MessageInfoGetDelegate(MessageInfo messageInfo);

        private delegate void myDelegate(object obj);
    }
}
