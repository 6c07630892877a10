namespace ODD
{
    partial class frmChattingRecord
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
            this.pnlRecords = new System.Windows.Forms.Panel();
            this.wbRecords = new System.Windows.Forms.WebBrowser();
            this.pnlRecordBottom = new System.Windows.Forms.Panel();
            this.lklLast = new System.Windows.Forms.LinkLabel();
            this.lklNext = new System.Windows.Forms.LinkLabel();
            this.lklPre = new System.Windows.Forms.LinkLabel();
            this.lklFirst = new System.Windows.Forms.LinkLabel();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.pnlRecords.SuspendLayout();
            this.pnlRecordBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRecords
            // 
            this.pnlRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRecords.Controls.Add(this.wbRecords);
            this.pnlRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecords.Location = new System.Drawing.Point(8, 8);
            this.pnlRecords.Name = "pnlRecords";
            this.pnlRecords.Size = new System.Drawing.Size(476, 376);
            this.pnlRecords.TabIndex = 0;
            // 
            // wbRecords
            // 
            this.wbRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbRecords.Location = new System.Drawing.Point(0, 0);
            this.wbRecords.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbRecords.Name = "wbRecords";
            this.wbRecords.Size = new System.Drawing.Size(474, 374);
            this.wbRecords.TabIndex = 0;
            // 
            // pnlRecordBottom
            // 
            this.pnlRecordBottom.Controls.Add(this.lklLast);
            this.pnlRecordBottom.Controls.Add(this.lklNext);
            this.pnlRecordBottom.Controls.Add(this.lklPre);
            this.pnlRecordBottom.Controls.Add(this.lklFirst);
            this.pnlRecordBottom.Controls.Add(this.lblCurrentPage);
            this.pnlRecordBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRecordBottom.Location = new System.Drawing.Point(8, 384);
            this.pnlRecordBottom.Name = "pnlRecordBottom";
            this.pnlRecordBottom.Size = new System.Drawing.Size(476, 20);
            this.pnlRecordBottom.TabIndex = 1;
            // 
            // lklLast
            // 
            this.lklLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lklLast.AutoSize = true;
            this.lklLast.Location = new System.Drawing.Point(419, 4);
            this.lklLast.Name = "lklLast";
            this.lklLast.Size = new System.Drawing.Size(41, 12);
            this.lklLast.TabIndex = 3;
            this.lklLast.TabStop = true;
            this.lklLast.Text = "最后页";
            this.lklLast.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklLast_LinkClicked);
            // 
            // lklNext
            // 
            this.lklNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lklNext.AutoSize = true;
            this.lklNext.Location = new System.Drawing.Point(372, 4);
            this.lklNext.Name = "lklNext";
            this.lklNext.Size = new System.Drawing.Size(41, 12);
            this.lklNext.TabIndex = 2;
            this.lklNext.TabStop = true;
            this.lklNext.Text = "下一页";
            this.lklNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklNext_LinkClicked);
            // 
            // lklPre
            // 
            this.lklPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lklPre.AutoSize = true;
            this.lklPre.Location = new System.Drawing.Point(325, 4);
            this.lklPre.Name = "lklPre";
            this.lklPre.Size = new System.Drawing.Size(41, 12);
            this.lklPre.TabIndex = 1;
            this.lklPre.TabStop = true;
            this.lklPre.Text = "上一页";
            this.lklPre.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklPre_LinkClicked);
            // 
            // lklFirst
            // 
            this.lklFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lklFirst.AutoSize = true;
            this.lklFirst.Location = new System.Drawing.Point(278, 4);
            this.lklFirst.Name = "lklFirst";
            this.lklFirst.Size = new System.Drawing.Size(41, 12);
            this.lklFirst.TabIndex = 0;
            this.lklFirst.TabStop = true;
            this.lklFirst.Text = "最前页";
            this.lklFirst.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklFirst_LinkClicked);
            // 
            // lblCurrentPage
            // 
            this.lblCurrentPage.AutoSize = true;
            this.lblCurrentPage.Location = new System.Drawing.Point(8, 4);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new System.Drawing.Size(59, 12);
            this.lblCurrentPage.TabIndex = 0;
            this.lblCurrentPage.Text = "当前页1/1";
            // 
            // frmChattingRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 412);
            this.Controls.Add(this.pnlRecords);
            this.Controls.Add(this.pnlRecordBottom);
            this.Name = "frmChattingRecord";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "聊天记录";
            this.Load += new System.EventHandler(this.frmChattingRecord_Load);
            this.pnlRecords.ResumeLayout(false);
            this.pnlRecordBottom.ResumeLayout(false);
            this.pnlRecordBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlRecords;
        private System.Windows.Forms.WebBrowser wbRecords;
        private System.Windows.Forms.Panel pnlRecordBottom;
        private System.Windows.Forms.LinkLabel lklLast;
        private System.Windows.Forms.LinkLabel lklNext;
        private System.Windows.Forms.LinkLabel lklPre;
        private System.Windows.Forms.LinkLabel lklFirst;
        private System.Windows.Forms.Label lblCurrentPage;
    }
}
