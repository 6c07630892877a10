namespace ODD
{
    partial class frmBrowseRecord
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBrowseRecord = new System.Windows.Forms.DataGridView();
            this.PageTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PageUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlRecordBottom = new System.Windows.Forms.Panel();
            this.lblRecordCount = new System.Windows.Forms.Label();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.lklFirst = new System.Windows.Forms.LinkLabel();
            this.lklPre = new System.Windows.Forms.LinkLabel();
            this.lklNext = new System.Windows.Forms.LinkLabel();
            this.lklLast = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrowseRecord)).BeginInit();
            this.pnlRecordBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvBrowseRecord
            // 
            this.dgvBrowseRecord.AllowUserToAddRows = false;
            this.dgvBrowseRecord.AllowUserToDeleteRows = false;
            this.dgvBrowseRecord.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvBrowseRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBrowseRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PageTitle,
            this.PageUrl,
            this.TimeFlag});
            this.dgvBrowseRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBrowseRecord.Location = new System.Drawing.Point(8, 8);
            this.dgvBrowseRecord.MultiSelect = false;
            this.dgvBrowseRecord.Name = "dgvBrowseRecord";
            this.dgvBrowseRecord.ReadOnly = true;
            this.dgvBrowseRecord.RowHeadersVisible = false;
            this.dgvBrowseRecord.RowTemplate.Height = 23;
            this.dgvBrowseRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBrowseRecord.Size = new System.Drawing.Size(568, 275);
            this.dgvBrowseRecord.TabIndex = 0;
            // 
            // PageTitle
            // 
            this.PageTitle.DataPropertyName = "PageTitle";
            this.PageTitle.HeaderText = "页面标题";
            this.PageTitle.Name = "PageTitle";
            this.PageTitle.ReadOnly = true;
            this.PageTitle.Width = 120;
            // 
            // PageUrl
            // 
            this.PageUrl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PageUrl.DataPropertyName = "PageUrl";
            this.PageUrl.HeaderText = "页面地址";
            this.PageUrl.Name = "PageUrl";
            this.PageUrl.ReadOnly = true;
            // 
            // TimeFlag
            // 
            this.TimeFlag.DataPropertyName = "TimeFlag";
            dataGridViewCellStyle1.Format = "yyyy-MM-dd HH:mm:ss";
            this.TimeFlag.DefaultCellStyle = dataGridViewCellStyle1;
            this.TimeFlag.HeaderText = "访问时间";
            this.TimeFlag.Name = "TimeFlag";
            this.TimeFlag.ReadOnly = true;
            this.TimeFlag.Width = 130;
            // 
            // pnlRecordBottom
            // 
            this.pnlRecordBottom.Controls.Add(this.lblRecordCount);
            this.pnlRecordBottom.Controls.Add(this.lklLast);
            this.pnlRecordBottom.Controls.Add(this.lklNext);
            this.pnlRecordBottom.Controls.Add(this.lklPre);
            this.pnlRecordBottom.Controls.Add(this.lklFirst);
            this.pnlRecordBottom.Controls.Add(this.lblCurrentPage);
            this.pnlRecordBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRecordBottom.Location = new System.Drawing.Point(8, 283);
            this.pnlRecordBottom.Name = "pnlRecordBottom";
            this.pnlRecordBottom.Size = new System.Drawing.Size(568, 24);
            this.pnlRecordBottom.TabIndex = 1;
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.AutoSize = true;
            this.lblRecordCount.Location = new System.Drawing.Point(3, 8);
            this.lblRecordCount.Name = "lblRecordCount";
            this.lblRecordCount.Size = new System.Drawing.Size(0, 12);
            this.lblRecordCount.TabIndex = 0;
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentPage.AutoSize = true;
            this.lblCurrentPage.Location = new System.Drawing.Point(300, 8);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(0, 12);
            this.lblCurrentPage.TabIndex = 1;
            // 
            // lklFirst
            // 
            this.lklFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lklFirst.AutoSize = true;
            this.lklFirst.Enabled = false;
            this.lklFirst.Location = new System.Drawing.Point(380, 8);
            this.lklFirst.Name = "lklFirst";
            this.lklFirst.Size = new System.Drawing.Size(29, 12);
            this.lklFirst.TabIndex = 2;
            this.lklFirst.TabStop = true;
            this.lklFirst.Text = "首页";
            this.lklFirst.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklFirst_LinkClicked);
            // 
            // lklPre
            // 
            this.lklPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lklPre.AutoSize = true;
            this.lklPre.Enabled = false;
            this.lklPre.Location = new System.Drawing.Point(415, 8);
            this.lklPre.Name = "lklPre";
            this.lklPre.Size = new System.Drawing.Size(41, 12);
            this.lklPre.TabIndex = 3;
            this.lklPre.TabStop = true;
            this.lklPre.Text = "上一页";
            this.lklPre.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklPre_LinkClicked);
            // 
            // lklNext
            // 
            this.lklNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lklNext.AutoSize = true;
            this.lklNext.Enabled = false;
            this.lklNext.Location = new System.Drawing.Point(462, 8);
            this.lklNext.Name = "lklNext";
            this.lklNext.Size = new System.Drawing.Size(41, 12);
            this.lklNext.TabIndex = 4;
            this.lklNext.TabStop = true;
            this.lklNext.Text = "下一页";
            this.lklNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklNext_LinkClicked);
            // 
            // lklLast
            // 
            this.lklLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lklLast.AutoSize = true;
            this.lklLast.Enabled = false;
            this.lklLast.Location = new System.Drawing.Point(509, 8);
            this.lklLast.Name = "lklLast";
            this.lklLast.Size = new System.Drawing.Size(29, 12);
            this.lklLast.TabIndex = 5;
            this.lklLast.TabStop = true;
            this.lklLast.Text = "尾页";
            this.lklLast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklLast_LinkClicked);
            // 
            // frmBrowseRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 315);
            this.Controls.Add(this.dgvBrowseRecord);
            this.Controls.Add(this.pnlRecordBottom);
            this.Name = "frmBrowseRecord";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "浏览记录";
            this.Load += new System.EventHandler(this.frmBrowseRecord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrowseRecord)).EndInit();
            this.pnlRecordBottom.ResumeLayout(false);
            this.pnlRecordBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvBrowseRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn PageTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn PageUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn TimeFlag;
        private System.Windows.Forms.Panel pnlRecordBottom;
        private System.Windows.Forms.Label lblRecordCount;
        private System.Windows.Forms.Label lblCurrentPage;
        private System.Windows.Forms.LinkLabel lklFirst;
        private System.Windows.Forms.LinkLabel lklPre;
        private System.Windows.Forms.LinkLabel lklNext;
        private System.Windows.Forms.LinkLabel lklLast;
    }
}
