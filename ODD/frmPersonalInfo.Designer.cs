namespace ODD
{
    partial class frmPersonalInfo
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
            this.lblClientName = new System.Windows.Forms.Label();
            this.txtClientName = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblClientTelephone = new System.Windows.Forms.Label();
            this.txtClientTelephone = new System.Windows.Forms.TextBox();
            this.lblClientEmail = new System.Windows.Forms.Label();
            this.txtClientEmail = new System.Windows.Forms.TextBox();
            this.lblClientFax = new System.Windows.Forms.Label();
            this.txtClientFax = new System.Windows.Forms.TextBox();
            this.lblClientAddress = new System.Windows.Forms.Label();
            this.txtClientAddress = new System.Windows.Forms.TextBox();
            this.lblClientExplain = new System.Windows.Forms.Label();
            this.txtClientExplain = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblClientName
            // 
            this.lblClientName.AutoSize = true;
            this.lblClientName.Location = new System.Drawing.Point(12, 16);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(65, 12);
            this.lblClientName.TabIndex = 0;
            this.lblClientName.Text = "客户姓名：";
            // 
            // txtClientName
            // 
            this.txtClientName.Location = new System.Drawing.Point(83, 12);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.Size = new System.Drawing.Size(245, 21);
            this.txtClientName.TabIndex = 1;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(12, 43);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(65, 12);
            this.lblCompanyName.TabIndex = 2;
            this.lblCompanyName.Text = "公司名称：";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(83, 39);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(245, 21);
            this.txtCompanyName.TabIndex = 3;
            // 
            // lblClientTelephone
            // 
            this.lblClientTelephone.AutoSize = true;
            this.lblClientTelephone.Location = new System.Drawing.Point(12, 70);
            this.lblClientTelephone.Name = "lblClientTelephone";
            this.lblClientTelephone.Size = new System.Drawing.Size(65, 12);
            this.lblClientTelephone.TabIndex = 4;
            this.lblClientTelephone.Text = "联系电话：";
            // 
            // txtClientTelephone
            // 
            this.txtClientTelephone.Location = new System.Drawing.Point(83, 66);
            this.txtClientTelephone.Name = "txtClientTelephone";
            this.txtClientTelephone.Size = new System.Drawing.Size(245, 21);
            this.txtClientTelephone.TabIndex = 5;
            // 
            // lblClientEmail
            // 
            this.lblClientEmail.AutoSize = true;
            this.lblClientEmail.Location = new System.Drawing.Point(12, 97);
            this.lblClientEmail.Name = "lblClientEmail";
            this.lblClientEmail.Size = new System.Drawing.Size(65, 12);
            this.lblClientEmail.TabIndex = 6;
            this.lblClientEmail.Text = "电子邮件：";
            // 
            // txtClientEmail
            // 
            this.txtClientEmail.Location = new System.Drawing.Point(83, 93);
            this.txtClientEmail.Name = "txtClientEmail";
            this.txtClientEmail.Size = new System.Drawing.Size(245, 21);
            this.txtClientEmail.TabIndex = 7;
            // 
            // lblClientFax
            // 
            this.lblClientFax.AutoSize = true;
            this.lblClientFax.Location = new System.Drawing.Point(12, 124);
            this.lblClientFax.Name = "lblClientFax";
            this.lblClientFax.Size = new System.Drawing.Size(65, 12);
            this.lblClientFax.TabIndex = 8;
            this.lblClientFax.Text = "传真号码：";
            // 
            // txtClientFax
            // 
            this.txtClientFax.Location = new System.Drawing.Point(83, 120);
            this.txtClientFax.Name = "txtClientFax";
            this.txtClientFax.Size = new System.Drawing.Size(245, 21);
            this.txtClientFax.TabIndex = 9;
            // 
            // lblClientAddress
            // 
            this.lblClientAddress.AutoSize = true;
            this.lblClientAddress.Location = new System.Drawing.Point(12, 151);
            this.lblClientAddress.Name = "lblClientAddress";
            this.lblClientAddress.Size = new System.Drawing.Size(65, 12);
            this.lblClientAddress.TabIndex = 10;
            this.lblClientAddress.Text = "联系地址：";
            // 
            // txtClientAddress
            // 
            this.txtClientAddress.Location = new System.Drawing.Point(83, 147);
            this.txtClientAddress.Name = "txtClientAddress";
            this.txtClientAddress.Size = new System.Drawing.Size(245, 21);
            this.txtClientAddress.TabIndex = 11;
            // 
            // lblClientExplain
            // 
            this.lblClientExplain.AutoSize = true;
            this.lblClientExplain.Location = new System.Drawing.Point(12, 178);
            this.lblClientExplain.Name = "lblClientExplain";
            this.lblClientExplain.Size = new System.Drawing.Size(65, 12);
            this.lblClientExplain.TabIndex = 12;
            this.lblClientExplain.Text = "备注说明：";
            // 
            // txtClientExplain
            // 
            this.txtClientExplain.Multiline = true;
            this.txtClientExplain.Location = new System.Drawing.Point(83, 174);
            this.txtClientExplain.Name = "txtClientExplain";
            this.txtClientExplain.Size = new System.Drawing.Size(245, 60);
            this.txtClientExplain.TabIndex = 13;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(172, 244);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(253, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPersonalInfo
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 279);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblClientExplain);
            this.Controls.Add(this.txtClientExplain);
            this.Controls.Add(this.lblClientAddress);
            this.Controls.Add(this.txtClientAddress);
            this.Controls.Add(this.lblClientFax);
            this.Controls.Add(this.txtClientFax);
            this.Controls.Add(this.lblClientEmail);
            this.Controls.Add(this.txtClientEmail);
            this.Controls.Add(this.lblClientTelephone);
            this.Controls.Add(this.txtClientTelephone);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.txtCompanyName);
            this.Controls.Add(this.lblClientName);
            this.Controls.Add(this.txtClientName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmPersonalInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户资料";
            this.Load += new System.EventHandler(this.frmPersonalInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblClientName;
        private System.Windows.Forms.TextBox txtClientName;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblClientTelephone;
        private System.Windows.Forms.TextBox txtClientTelephone;
        private System.Windows.Forms.Label lblClientEmail;
        private System.Windows.Forms.TextBox txtClientEmail;
        private System.Windows.Forms.Label lblClientFax;
        private System.Windows.Forms.TextBox txtClientFax;
        private System.Windows.Forms.Label lblClientAddress;
        private System.Windows.Forms.TextBox txtClientAddress;
        private System.Windows.Forms.Label lblClientExplain;
        private System.Windows.Forms.TextBox txtClientExplain;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
