namespace ODD
{
    partial class frmWebFormSetting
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
            this.lblWebName = new System.Windows.Forms.Label();
            this.cbxWebName = new System.Windows.Forms.ComboBox();
            this.cbxInitMessage = new System.Windows.Forms.CheckBox();
            this.txtInitMessage = new System.Windows.Forms.TextBox();
            this.lblInviteMessage = new System.Windows.Forms.Label();
            this.txtInviteMessage = new System.Windows.Forms.TextBox();
            this.cbxAutoInvite = new System.Windows.Forms.CheckBox();
            this.txtAutoInviteMessage = new System.Windows.Forms.TextBox();
            this.lblFloatPosition = new System.Windows.Forms.Label();
            this.cbxFloatPosition = new System.Windows.Forms.ComboBox();
            this.lblClientStyle = new System.Windows.Forms.Label();
            this.cbxClientStyle = new System.Windows.Forms.ComboBox();
            this.cbxEnable = new System.Windows.Forms.CheckBox();
            this.btnAdvSetting = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWebName
            // 
            this.lblWebName.AutoSize = true;
            this.lblWebName.Location = new System.Drawing.Point(12, 15);
            this.lblWebName.Name = "lblWebName";
            this.lblWebName.Size = new System.Drawing.Size(65, 12);
            this.lblWebName.TabIndex = 0;
            this.lblWebName.Text = "网站名称：";
            // 
            // cbxWebName
            // 
            this.cbxWebName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWebName.FormattingEnabled = true;
            this.cbxWebName.Location = new System.Drawing.Point(83, 12);
            this.cbxWebName.Name = "cbxWebName";
            this.cbxWebName.Size = new System.Drawing.Size(240, 20);
            this.cbxWebName.TabIndex = 1;
            this.cbxWebName.SelectedIndexChanged += new System.EventHandler(this.cbxWebName_SelectedIndexChanged);
            // 
            // cbxInitMessage
            // 
            this.cbxInitMessage.AutoSize = true;
            this.cbxInitMessage.Location = new System.Drawing.Point(14, 45);
            this.cbxInitMessage.Name = "cbxInitMessage";
            this.cbxInitMessage.Size = new System.Drawing.Size(84, 16);
            this.cbxInitMessage.TabIndex = 2;
            this.cbxInitMessage.Text = "启用欢迎语";
            this.cbxInitMessage.UseVisualStyleBackColor = true;
            // 
            // txtInitMessage
            // 
            this.txtInitMessage.Location = new System.Drawing.Point(14, 67);
            this.txtInitMessage.Multiline = true;
            this.txtInitMessage.Name = "txtInitMessage";
            this.txtInitMessage.Size = new System.Drawing.Size(394, 40);
            this.txtInitMessage.TabIndex = 3;
            // 
            // lblInviteMessage
            // 
            this.lblInviteMessage.AutoSize = true;
            this.lblInviteMessage.Location = new System.Drawing.Point(12, 117);
            this.lblInviteMessage.Name = "lblInviteMessage";
            this.lblInviteMessage.Size = new System.Drawing.Size(53, 12);
            this.lblInviteMessage.TabIndex = 4;
            this.lblInviteMessage.Text = "邀请语：";
            // 
            // txtInviteMessage
            // 
            this.txtInviteMessage.Location = new System.Drawing.Point(14, 135);
            this.txtInviteMessage.Multiline = true;
            this.txtInviteMessage.Name = "txtInviteMessage";
            this.txtInviteMessage.Size = new System.Drawing.Size(394, 40);
            this.txtInviteMessage.TabIndex = 5;
            // 
            // cbxAutoInvite
            // 
            this.cbxAutoInvite.AutoSize = true;
            this.cbxAutoInvite.Location = new System.Drawing.Point(14, 185);
            this.cbxAutoInvite.Name = "cbxAutoInvite";
            this.cbxAutoInvite.Size = new System.Drawing.Size(96, 16);
            this.cbxAutoInvite.TabIndex = 6;
            this.cbxAutoInvite.Text = "启用自动邀请";
            this.cbxAutoInvite.UseVisualStyleBackColor = true;
            // 
            // txtAutoInviteMessage
            // 
            this.txtAutoInviteMessage.Location = new System.Drawing.Point(14, 207);
            this.txtAutoInviteMessage.Multiline = true;
            this.txtAutoInviteMessage.Name = "txtAutoInviteMessage";
            this.txtAutoInviteMessage.Size = new System.Drawing.Size(394, 40);
            this.txtAutoInviteMessage.TabIndex = 7;
            // 
            // lblFloatPosition
            // 
            this.lblFloatPosition.AutoSize = true;
            this.lblFloatPosition.Location = new System.Drawing.Point(12, 262);
            this.lblFloatPosition.Name = "lblFloatPosition";
            this.lblFloatPosition.Size = new System.Drawing.Size(89, 12);
            this.lblFloatPosition.TabIndex = 8;
            this.lblFloatPosition.Text = "浮动图标位置：";
            // 
            // cbxFloatPosition
            // 
            this.cbxFloatPosition.DisplayMember = "PositionName";
            this.cbxFloatPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFloatPosition.FormattingEnabled = true;
            this.cbxFloatPosition.Location = new System.Drawing.Point(107, 259);
            this.cbxFloatPosition.Name = "cbxFloatPosition";
            this.cbxFloatPosition.Size = new System.Drawing.Size(120, 20);
            this.cbxFloatPosition.TabIndex = 9;
            // 
            // lblClientStyle
            // 
            this.lblClientStyle.AutoSize = true;
            this.lblClientStyle.Location = new System.Drawing.Point(12, 292);
            this.lblClientStyle.Name = "lblClientStyle";
            this.lblClientStyle.Size = new System.Drawing.Size(89, 12);
            this.lblClientStyle.TabIndex = 10;
            this.lblClientStyle.Text = "交谈窗口样式：";
            // 
            // cbxClientStyle
            // 
            this.cbxClientStyle.DisplayMember = "StyleName";
            this.cbxClientStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxClientStyle.FormattingEnabled = true;
            this.cbxClientStyle.Location = new System.Drawing.Point(107, 289);
            this.cbxClientStyle.Name = "cbxClientStyle";
            this.cbxClientStyle.Size = new System.Drawing.Size(120, 20);
            this.cbxClientStyle.TabIndex = 11;
            // 
            // cbxEnable
            // 
            this.cbxEnable.AutoSize = true;
            this.cbxEnable.Location = new System.Drawing.Point(252, 261);
            this.cbxEnable.Name = "cbxEnable";
            this.cbxEnable.Size = new System.Drawing.Size(72, 16);
            this.cbxEnable.TabIndex = 12;
            this.cbxEnable.Text = "启用网站";
            this.cbxEnable.UseVisualStyleBackColor = true;
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(14, 325);
            this.btnAdvSetting.Name = "btnAdvSetting";
            this.btnAdvSetting.Size = new System.Drawing.Size(75, 23);
            this.btnAdvSetting.TabIndex = 13;
            this.btnAdvSetting.Text = "广告设置";
            this.btnAdvSetting.UseVisualStyleBackColor = true;
            this.btnAdvSetting.Click += new System.EventHandler(this.btnAdvSetting_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(252, 325);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(333, 325);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmWebFormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.Controls.Add(this.lblWebName);
            this.Controls.Add(this.cbxWebName);
            this.Controls.Add(this.cbxInitMessage);
            this.Controls.Add(this.txtInitMessage);
            this.Controls.Add(this.lblInviteMessage);
            this.Controls.Add(this.txtInviteMessage);
            this.Controls.Add(this.cbxAutoInvite);
            this.Controls.Add(this.txtAutoInviteMessage);
            this.Controls.Add(this.lblFloatPosition);
            this.Controls.Add(this.cbxFloatPosition);
            this.Controls.Add(this.lblClientStyle);
            this.Controls.Add(this.cbxClientStyle);
            this.Controls.Add(this.cbxEnable);
            this.Controls.Add(this.btnAdvSetting);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmWebFormSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网站设置";
            this.Load += new System.EventHandler(this.frmWebFormSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWebName;
        private System.Windows.Forms.ComboBox cbxWebName;
        private System.Windows.Forms.CheckBox cbxInitMessage;
        private System.Windows.Forms.TextBox txtInitMessage;
        private System.Windows.Forms.Label lblInviteMessage;
        private System.Windows.Forms.TextBox txtInviteMessage;
        private System.Windows.Forms.CheckBox cbxAutoInvite;
        private System.Windows.Forms.TextBox txtAutoInviteMessage;
        private System.Windows.Forms.Label lblFloatPosition;
        private System.Windows.Forms.ComboBox cbxFloatPosition;
        private System.Windows.Forms.Label lblClientStyle;
        private System.Windows.Forms.ComboBox cbxClientStyle;
        private System.Windows.Forms.CheckBox cbxEnable;
        private System.Windows.Forms.Button btnAdvSetting;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
