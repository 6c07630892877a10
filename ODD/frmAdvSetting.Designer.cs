namespace ODD
{
    partial class frmAdvSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvSetting));
            this.Pnl_Loading = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Pnl_Advertisement = new System.Windows.Forms.Panel();
            this.WB_AdvertisementSetting = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Lbl_CurrentCompany = new System.Windows.Forms.Label();
            this.cbx_WebName = new System.Windows.Forms.ComboBox();
            this.cbx_WebId = new System.Windows.Forms.ComboBox();
            this.Pnl_Loading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.Pnl_Advertisement.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pnl_Loading
            // 
            this.Pnl_Loading.Controls.Add(this.pictureBox1);
            this.Pnl_Loading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Loading.Location = new System.Drawing.Point(8, 8);
            this.Pnl_Loading.Name = "Pnl_Loading";
            this.Pnl_Loading.Size = new System.Drawing.Size(553, 391);
            this.Pnl_Loading.TabIndex = 16;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(185, 155);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(183, 81);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // Pnl_Advertisement
            // 
            this.Pnl_Advertisement.Controls.Add(this.WB_AdvertisementSetting);
            this.Pnl_Advertisement.Controls.Add(this.panel1);
            this.Pnl_Advertisement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Advertisement.Location = new System.Drawing.Point(8, 8);
            this.Pnl_Advertisement.Name = "Pnl_Advertisement";
            this.Pnl_Advertisement.Size = new System.Drawing.Size(553, 391);
            this.Pnl_Advertisement.TabIndex = 17;
            // 
            // WB_AdvertisementSetting
            // 
            this.WB_AdvertisementSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WB_AdvertisementSetting.Location = new System.Drawing.Point(0, 40);
            this.WB_AdvertisementSetting.Margin = new System.Windows.Forms.Padding(0);
            this.WB_AdvertisementSetting.MinimumSize = new System.Drawing.Size(20, 20);
            this.WB_AdvertisementSetting.Name = "WB_AdvertisementSetting";
            this.WB_AdvertisementSetting.Size = new System.Drawing.Size(553, 351);
            this.WB_AdvertisementSetting.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Lbl_CurrentCompany);
            this.panel1.Controls.Add(this.cbx_WebName);
            this.panel1.Controls.Add(this.cbx_WebId);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(553, 40);
            this.panel1.TabIndex = 19;
            this.panel1.Visible = false;
            // 
            // Lbl_CurrentCompany
            // 
            this.Lbl_CurrentCompany.AutoSize = true;
            this.Lbl_CurrentCompany.Location = new System.Drawing.Point(5, 12);
            this.Lbl_CurrentCompany.Name = "Lbl_CurrentCompany";
            this.Lbl_CurrentCompany.Size = new System.Drawing.Size(65, 12);
            this.Lbl_CurrentCompany.TabIndex = 2;
            this.Lbl_CurrentCompany.Text = "网站名称：";
            // 
            // cbx_WebName
            // 
            this.cbx_WebName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_WebName.FormattingEnabled = true;
            this.cbx_WebName.Location = new System.Drawing.Point(76, 9);
            this.cbx_WebName.Name = "cbx_WebName";
            this.cbx_WebName.Size = new System.Drawing.Size(238, 20);
            this.cbx_WebName.TabIndex = 0;
            this.cbx_WebName.SelectedIndexChanged += new System.EventHandler(this.cbx_WebName_SelectedIndexChanged);
            // 
            // cbx_WebId
            // 
            this.cbx_WebId.FormattingEnabled = true;
            this.cbx_WebId.Location = new System.Drawing.Point(76, 9);
            this.cbx_WebId.Name = "cbx_WebId";
            this.cbx_WebId.Size = new System.Drawing.Size(157, 20);
            this.cbx_WebId.TabIndex = 17;
            // 
            // frmAdvSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 407);
            this.Controls.Add(this.Pnl_Advertisement);
            this.Controls.Add(this.Pnl_Loading);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ODDAdvertisementSetting";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "广告图片编辑";
            this.Load += new System.EventHandler(this.ODDAdvertisementSetting_Load);
            this.Pnl_Loading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Pnl_Advertisement.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel Pnl_Loading;
        private System.Windows.Forms.Panel Pnl_Advertisement;
        private System.Windows.Forms.WebBrowser WB_AdvertisementSetting;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label Lbl_CurrentCompany;
        private System.Windows.Forms.ComboBox cbx_WebName;
        private System.Windows.Forms.ComboBox cbx_WebId;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
