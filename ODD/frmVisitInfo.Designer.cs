namespace ODD
{
    partial class frmVisitInfo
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
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblNetWorkArea = new System.Windows.Forms.Label();
            this.txtNetWorkArea = new System.Windows.Forms.TextBox();
            this.lblNetWorkType = new System.Windows.Forms.Label();
            this.txtNetWorkType = new System.Windows.Forms.TextBox();
            this.lblReferHost = new System.Windows.Forms.Label();
            this.txtReferHost = new System.Windows.Forms.TextBox();
            this.lblReferUrl = new System.Windows.Forms.Label();
            this.txtReferUrl = new System.Windows.Forms.TextBox();
            this.lblPageUrl = new System.Windows.Forms.Label();
            this.txtPageUrl = new System.Windows.Forms.TextBox();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.txtPageTitle = new System.Windows.Forms.TextBox();
            this.lblVisitorCount = new System.Windows.Forms.Label();
            this.txtVisitorCount = new System.Windows.Forms.TextBox();
            this.lblWebBowser = new System.Windows.Forms.Label();
            this.txtWebBowser = new System.Windows.Forms.TextBox();
            this.lblTimeFlag = new System.Windows.Forms.Label();
            this.txtTimeFlag = new System.Windows.Forms.TextBox();
            this.lblUpdateDateTime = new System.Windows.Forms.Label();
            this.txtUpdateDateTime = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(12, 16);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(53, 12);
            this.lblIP.TabIndex = 0;
            this.lblIP.Text = "IP地址：";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(83, 12);
            this.txtIP.Name = "txtIP";
            this.txtIP.ReadOnly = true;
            this.txtIP.Size = new System.Drawing.Size(285, 21);
            this.txtIP.TabIndex = 1;
            // 
            // lblNetWorkArea
            // 
            this.lblNetWorkArea.AutoSize = true;
            this.lblNetWorkArea.Location = new System.Drawing.Point(12, 43);
            this.lblNetWorkArea.Name = "lblNetWorkArea";
            this.lblNetWorkArea.Size = new System.Drawing.Size(65, 12);
            this.lblNetWorkArea.TabIndex = 2;
            this.lblNetWorkArea.Text = "网络地区：";
            // 
            // txtNetWorkArea
            // 
            this.txtNetWorkArea.Location = new System.Drawing.Point(83, 39);
            this.txtNetWorkArea.Name = "txtNetWorkArea";
            this.txtNetWorkArea.ReadOnly = true;
            this.txtNetWorkArea.Size = new System.Drawing.Size(285, 21);
            this.txtNetWorkArea.TabIndex = 3;
            // 
            // lblNetWorkType
            // 
            this.lblNetWorkType.AutoSize = true;
            this.lblNetWorkType.Location = new System.Drawing.Point(12, 70);
            this.lblNetWorkType.Name = "lblNetWorkType";
            this.lblNetWorkType.Size = new System.Drawing.Size(65, 12);
            this.lblNetWorkType.TabIndex = 4;
            this.lblNetWorkType.Text = "网络类型：";
            // 
            // txtNetWorkType
            // 
            this.txtNetWorkType.Location = new System.Drawing.Point(83, 66);
            this.txtNetWorkType.Name = "txtNetWorkType";
            this.txtNetWorkType.ReadOnly = true;
            this.txtNetWorkType.Size = new System.Drawing.Size(285, 21);
            this.txtNetWorkType.TabIndex = 5;
            // 
            // lblReferHost
            // 
            this.lblReferHost.AutoSize = true;
            this.lblReferHost.Location = new System.Drawing.Point(12, 97);
            this.lblReferHost.Name = "lblReferHost";
            this.lblReferHost.Size = new System.Drawing.Size(65, 12);
            this.lblReferHost.TabIndex = 6;
            this.lblReferHost.Text = "来源网站：";
            // 
            // txtReferHost
            // 
            this.txtReferHost.Location = new System.Drawing.Point(83, 93);
            this.txtReferHost.Name = "txtReferHost";
            this.txtReferHost.ReadOnly = true;
            this.txtReferHost.Size = new System.Drawing.Size(285, 21);
            this.txtReferHost.TabIndex = 7;
            // 
            // lblReferUrl
            // 
            this.lblReferUrl.AutoSize = true;
            this.lblReferUrl.Location = new System.Drawing.Point(12, 124);
            this.lblReferUrl.Name = "lblReferUrl";
            this.lblReferUrl.Size = new System.Drawing.Size(65, 12);
            this.lblReferUrl.TabIndex = 8;
            this.lblReferUrl.Text = "来源地址：";
            // 
            // txtReferUrl
            // 
            this.txtReferUrl.Location = new System.Drawing.Point(83, 120);
            this.txtReferUrl.Name = "txtReferUrl";
            this.txtReferUrl.ReadOnly = true;
            this.txtReferUrl.Size = new System.Drawing.Size(285, 21);
            this.txtReferUrl.TabIndex = 9;
            // 
            // lblPageUrl
            // 
            this.lblPageUrl.AutoSize = true;
            this.lblPageUrl.Location = new System.Drawing.Point(12, 151);
            this.lblPageUrl.Name = "lblPageUrl";
            this.lblPageUrl.Size = new System.Drawing.Size(65, 12);
            this.lblPageUrl.TabIndex = 10;
            this.lblPageUrl.Text = "页面地址：";
            // 
            // txtPageUrl
            // 
            this.txtPageUrl.Location = new System.Drawing.Point(83, 147);
            this.txtPageUrl.Name = "txtPageUrl";
            this.txtPageUrl.ReadOnly = true;
            this.txtPageUrl.Size = new System.Drawing.Size(285, 21);
            this.txtPageUrl.TabIndex = 11;
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.AutoSize = true;
            this.lblPageTitle.Location = new System.Drawing.Point(12, 178);
            this.lblPageTitle.Name = "lblPageTitle";
            this.lblPageTitle.Size = new System.Drawing.Size(65, 12);
            this.lblPageTitle.TabIndex = 12;
            this.lblPageTitle.Text = "页面标题：";
            // 
            // txtPageTitle
            // 
            this.txtPageTitle.Location = new System.Drawing.Point(83, 174);
            this.txtPageTitle.Name = "txtPageTitle";
            this.txtPageTitle.ReadOnly = true;
            this.txtPageTitle.Size = new System.Drawing.Size(285, 21);
            this.txtPageTitle.TabIndex = 13;
            // 
            // lblVisitorCount
            // 
            this.lblVisitorCount.AutoSize = true;
            this.lblVisitorCount.Location = new System.Drawing.Point(12, 205);
            this.lblVisitorCount.Name = "lblVisitorCount";
            this.lblVisitorCount.Size = new System.Drawing.Size(65, 12);
            this.lblVisitorCount.TabIndex = 14;
            this.lblVisitorCount.Text = "访问次数：";
            // 
            // txtVisitorCount
            // 
            this.txtVisitorCount.Location = new System.Drawing.Point(83, 201);
            this.txtVisitorCount.Name = "txtVisitorCount";
            this.txtVisitorCount.ReadOnly = true;
            this.txtVisitorCount.Size = new System.Drawing.Size(285, 21);
            this.txtVisitorCount.TabIndex = 15;
            // 
            // lblWebBowser
            // 
            this.lblWebBowser.AutoSize = true;
            this.lblWebBowser.Location = new System.Drawing.Point(12, 232);
            this.lblWebBowser.Name = "lblWebBowser";
            this.lblWebBowser.Size = new System.Drawing.Size(53, 12);
            this.lblWebBowser.TabIndex = 16;
            this.lblWebBowser.Text = "浏览器：";
            // 
            // txtWebBowser
            // 
            this.txtWebBowser.Location = new System.Drawing.Point(83, 228);
            this.txtWebBowser.Name = "txtWebBowser";
            this.txtWebBowser.ReadOnly = true;
            this.txtWebBowser.Size = new System.Drawing.Size(285, 21);
            this.txtWebBowser.TabIndex = 17;
            // 
            // lblTimeFlag
            // 
            this.lblTimeFlag.AutoSize = true;
            this.lblTimeFlag.Location = new System.Drawing.Point(12, 259);
            this.lblTimeFlag.Name = "lblTimeFlag";
            this.lblTimeFlag.Size = new System.Drawing.Size(65, 12);
            this.lblTimeFlag.TabIndex = 18;
            this.lblTimeFlag.Text = "访问时间：";
            // 
            // txtTimeFlag
            // 
            this.txtTimeFlag.Location = new System.Drawing.Point(83, 255);
            this.txtTimeFlag.Name = "txtTimeFlag";
            this.txtTimeFlag.ReadOnly = true;
            this.txtTimeFlag.Size = new System.Drawing.Size(285, 21);
            this.txtTimeFlag.TabIndex = 19;
            // 
            // lblUpdateDateTime
            // 
            this.lblUpdateDateTime.AutoSize = true;
            this.lblUpdateDateTime.Location = new System.Drawing.Point(12, 286);
            this.lblUpdateDateTime.Name = "lblUpdateDateTime";
            this.lblUpdateDateTime.Size = new System.Drawing.Size(65, 12);
            this.lblUpdateDateTime.TabIndex = 20;
            this.lblUpdateDateTime.Text = "更新时间：";
            // 
            // txtUpdateDateTime
            // 
            this.txtUpdateDateTime.Location = new System.Drawing.Point(83, 282);
            this.txtUpdateDateTime.Name = "txtUpdateDateTime";
            this.txtUpdateDateTime.ReadOnly = true;
            this.txtUpdateDateTime.Size = new System.Drawing.Size(285, 21);
            this.txtUpdateDateTime.TabIndex = 21;
            // 
            // frmVisitInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 315);
            this.Controls.Add(this.lblUpdateDateTime);
            this.Controls.Add(this.txtUpdateDateTime);
            this.Controls.Add(this.lblTimeFlag);
            this.Controls.Add(this.txtTimeFlag);
            this.Controls.Add(this.lblWebBowser);
            this.Controls.Add(this.txtWebBowser);
            this.Controls.Add(this.lblVisitorCount);
            this.Controls.Add(this.txtVisitorCount);
            this.Controls.Add(this.lblPageTitle);
            this.Controls.Add(this.txtPageTitle);
            this.Controls.Add(this.lblPageUrl);
            this.Controls.Add(this.txtPageUrl);
            this.Controls.Add(this.lblReferUrl);
            this.Controls.Add(this.txtReferUrl);
            this.Controls.Add(this.lblReferHost);
            this.Controls.Add(this.txtReferHost);
            this.Controls.Add(this.lblNetWorkType);
            this.Controls.Add(this.txtNetWorkType);
            this.Controls.Add(this.lblNetWorkArea);
            this.Controls.Add(this.txtNetWorkArea);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.txtIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmVisitInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "访问信息";
            this.Load += new System.EventHandler(this.frmVisitInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblNetWorkArea;
        private System.Windows.Forms.TextBox txtNetWorkArea;
        private System.Windows.Forms.Label lblNetWorkType;
        private System.Windows.Forms.TextBox txtNetWorkType;
        private System.Windows.Forms.Label lblReferHost;
        private System.Windows.Forms.TextBox txtReferHost;
        private System.Windows.Forms.Label lblReferUrl;
        private System.Windows.Forms.TextBox txtReferUrl;
        private System.Windows.Forms.Label lblPageUrl;
        private System.Windows.Forms.TextBox txtPageUrl;
        private System.Windows.Forms.Label lblPageTitle;
        private System.Windows.Forms.TextBox txtPageTitle;
        private System.Windows.Forms.Label lblVisitorCount;
        private System.Windows.Forms.TextBox txtVisitorCount;
        private System.Windows.Forms.Label lblWebBowser;
        private System.Windows.Forms.TextBox txtWebBowser;
        private System.Windows.Forms.Label lblTimeFlag;
        private System.Windows.Forms.TextBox txtTimeFlag;
        private System.Windows.Forms.Label lblUpdateDateTime;
        private System.Windows.Forms.TextBox txtUpdateDateTime;
    }
}
