namespace ODD
{
    partial class frmChatRecordsForLocal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChatRecordsForLocal));
            this.pnlChatRecords = new System.Windows.Forms.Panel();
            this.pnlRecordPanel = new System.Windows.Forms.Panel();
            this.pnlRecords = new System.Windows.Forms.Panel();
            this.wbRecords = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlRecordBottom = new System.Windows.Forms.Panel();
            this.lblLast = new System.Windows.Forms.LinkLabel();
            this.lblNext = new System.Windows.Forms.LinkLabel();
            this.lblPre = new System.Windows.Forms.LinkLabel();
            this.lblFirst = new System.Windows.Forms.LinkLabel();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.pnlRecordUsers = new System.Windows.Forms.Panel();
            this.tvRecordUsers = new System.Windows.Forms.TreeView();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnChatRecordsSaveAs = new System.Windows.Forms.Button();
            this.btnReferRecords = new System.Windows.Forms.Button();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.pnlChatRecords.SuspendLayout();
            this.pnlRecordPanel.SuspendLayout();
            this.pnlRecords.SuspendLayout();
            this.pnlRecordBottom.SuspendLayout();
            this.pnlRecordUsers.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlChatRecords
            // 
            this.pnlChatRecords.Controls.Add(this.pnlRecordPanel);
            this.pnlChatRecords.Controls.Add(this.pnlButtons);
            this.pnlChatRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChatRecords.Location = new System.Drawing.Point(8, 8);
            this.pnlChatRecords.Name = "pnlChatRecords";
            this.pnlChatRecords.Size = new System.Drawing.Size(669, 431);
            this.pnlChatRecords.TabIndex = 6;
            // 
            // pnlRecordPanel
            // 
            this.pnlRecordPanel.Controls.Add(this.pnlRecords);
            this.pnlRecordPanel.Controls.Add(this.panel1);
            this.pnlRecordPanel.Controls.Add(this.pnlRecordBottom);
            this.pnlRecordPanel.Controls.Add(this.pnlRecordUsers);
            this.pnlRecordPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecordPanel.Location = new System.Drawing.Point(0, 35);
            this.pnlRecordPanel.Name = "pnlRecordPanel";
            this.pnlRecordPanel.Size = new System.Drawing.Size(669, 396);
            this.pnlRecordPanel.TabIndex = 7;
            // 
            // pnlRecords
            // 
            this.pnlRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRecords.Controls.Add(this.wbRecords);
            this.pnlRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecords.Location = new System.Drawing.Point(244, 0);
            this.pnlRecords.Name = "pnlRecords";
            this.pnlRecords.Size = new System.Drawing.Size(425, 376);
            this.pnlRecords.TabIndex = 1;
            // 
            // wbRecords
            // 
            this.wbRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbRecords.Location = new System.Drawing.Point(0, 0);
            this.wbRecords.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbRecords.Name = "wbRecords";
            this.wbRecords.Size = new System.Drawing.Size(423, 374);
            this.wbRecords.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(231, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(13, 376);
            this.panel1.TabIndex = 2;
            // 
            // pnlRecordBottom
            // 
            this.pnlRecordBottom.Controls.Add(this.lblLast);
            this.pnlRecordBottom.Controls.Add(this.lblNext);
            this.pnlRecordBottom.Controls.Add(this.lblPre);
            this.pnlRecordBottom.Controls.Add(this.lblFirst);
            this.pnlRecordBottom.Controls.Add(this.lblCurrentPage);
            this.pnlRecordBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRecordBottom.Location = new System.Drawing.Point(231, 376);
            this.pnlRecordBottom.Name = "pnlRecordBottom";
            this.pnlRecordBottom.Size = new System.Drawing.Size(438, 20);
            this.pnlRecordBottom.TabIndex = 3;
            // 
            // lblLast
            // 
            this.lblLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLast.AutoSize = true;
            this.lblLast.Location = new System.Drawing.Point(372, 4);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new System.Drawing.Size(41, 12);
            this.lblLast.TabIndex = 3;
            this.lblLast.TabStop = true;
            this.lblLast.Text = "最后页";
            this.lblLast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLast_LinkClicked);
            // 
            // lblNext
            // 
            this.lblNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNext.AutoSize = true;
            this.lblNext.Location = new System.Drawing.Point(325, 4);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(41, 12);
            this.lblNext.TabIndex = 2;
            this.lblNext.TabStop = true;
            this.lblNext.Text = "下一页";
            this.lblNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNext_LinkClicked);
            // 
            // lblPre
            // 
            this.lblPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPre.AutoSize = true;
            this.lblPre.Location = new System.Drawing.Point(278, 4);
            this.lblPre.Name = "lblPre";
            this.lblPre.Size = new System.Drawing.Size(41, 12);
            this.lblPre.TabIndex = 1;
            this.lblPre.TabStop = true;
            this.lblPre.Text = "上一页";
            this.lblPre.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPre_LinkClicked);
            // 
            // lblFirst
            // 
            this.lblFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFirst.AutoSize = true;
            this.lblFirst.Location = new System.Drawing.Point(231, 4);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(41, 12);
            this.lblFirst.TabIndex = 0;
            this.lblFirst.TabStop = true;
            this.lblFirst.Text = "最前页";
            this.lblFirst.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFirst_LinkClicked);
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.AutoSize = true;
            this.lblCurrentPage.Location = new System.Drawing.Point(17, 4);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(59, 12);
            this.lblCurrentPage.TabIndex = 0;
            this.lblCurrentPage.Text = "当前页1/2";
            // 
            // pnlRecordUsers
            // 
            this.pnlRecordUsers.Controls.Add(this.tvRecordUsers);
            this.pnlRecordUsers.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRecordUsers.Location = new System.Drawing.Point(0, 0);
            this.pnlRecordUsers.Name = "pnlRecordUsers";
            this.pnlRecordUsers.Size = new System.Drawing.Size(231, 396);
            this.pnlRecordUsers.TabIndex = 0;
            // 
            // tvRecordUsers
            // 
            this.tvRecordUsers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvRecordUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvRecordUsers.HideSelection = false;
            this.tvRecordUsers.Location = new System.Drawing.Point(0, 0);
            this.tvRecordUsers.Name = "tvRecordUsers";
            this.tvRecordUsers.Size = new System.Drawing.Size(231, 396);
            this.tvRecordUsers.TabIndex = 0;
            this.tvRecordUsers.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvRecordUsers_NodeMouseClick);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnChatRecordsSaveAs);
            this.pnlButtons.Controls.Add(this.btnReferRecords);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(669, 35);
            this.pnlButtons.TabIndex = 8;
            // 
            // btnChatRecordsSaveAs
            // 
            this.btnChatRecordsSaveAs.Location = new System.Drawing.Point(473, 7);
            this.btnChatRecordsSaveAs.Name = "btnChatRecordsSaveAs";
            this.btnChatRecordsSaveAs.Size = new System.Drawing.Size(103, 23);
            this.btnChatRecordsSaveAs.TabIndex = 1;
            this.btnChatRecordsSaveAs.Text = "导出所有聊天记录";
            this.btnChatRecordsSaveAs.UseVisualStyleBackColor = true;
            this.btnChatRecordsSaveAs.Click += new System.EventHandler(this.btnChatRecordsSaveAs_Click);
            // 
            // btnReferRecords
            // 
            this.btnReferRecords.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnReferRecords.Location = new System.Drawing.Point(582, 7);
            this.btnReferRecords.Name = "btnReferRecords";
            this.btnReferRecords.Size = new System.Drawing.Size(75, 23);
            this.btnReferRecords.TabIndex = 0;
            this.btnReferRecords.Text = "刷新记录";
            this.btnReferRecords.UseVisualStyleBackColor = true;
            this.btnReferRecords.Click += new System.EventHandler(this.btnReferRecords_Click);
            // 
            // pnlLoading
            // 
            this.pnlLoading.Controls.Add(this.pictureBox1);
            this.pnlLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoading.Location = new System.Drawing.Point(8, 8);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(669, 431);
            this.pnlLoading.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(210, 169);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(232, 81);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // frmChatRecordsForLocal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 447);
            this.Controls.Add(this.pnlChatRecords);
            this.Controls.Add(this.pnlLoading);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChatRecordsForLocal";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看本地聊天记录";
            this.Load += new System.EventHandler(this.frmChatRecordsForLocal_Load);
            this.pnlChatRecords.ResumeLayout(false);
            this.pnlRecordPanel.ResumeLayout(false);
            this.pnlRecords.ResumeLayout(false);
            this.pnlRecordBottom.ResumeLayout(false);
            this.pnlRecordBottom.PerformLayout();
            this.pnlRecordUsers.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlChatRecords;
        private System.Windows.Forms.Panel pnlRecordPanel;
        private System.Windows.Forms.Panel pnlRecords;
        private System.Windows.Forms.WebBrowser wbRecords;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlRecordBottom;
        private System.Windows.Forms.LinkLabel lblLast;
        private System.Windows.Forms.LinkLabel lblNext;
        private System.Windows.Forms.LinkLabel lblPre;
        private System.Windows.Forms.LinkLabel lblFirst;
        private System.Windows.Forms.Label lblCurrentPage;
        private System.Windows.Forms.Panel pnlRecordUsers;
        private System.Windows.Forms.TreeView tvRecordUsers;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnReferRecords;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnChatRecordsSaveAs;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
