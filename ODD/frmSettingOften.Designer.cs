namespace ODD
{
    partial class frmSettingOften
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
            this.lblNickName = new System.Windows.Forms.Label();
            this.txtNickName = new System.Windows.Forms.TextBox();
            this.lblPersonalExplanation = new System.Windows.Forms.Label();
            this.txtPersonalExplanation = new System.Windows.Forms.TextBox();
            this.cbxIsTopSide = new System.Windows.Forms.CheckBox();
            this.cbxAutoLogin = new System.Windows.Forms.CheckBox();
            this.cbxAutoOpen = new System.Windows.Forms.CheckBox();
            this.lblSoundFilePath = new System.Windows.Forms.Label();
            this.txtSoundFilePath = new System.Windows.Forms.TextBox();
            this.btnSoundFile = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ofdSoundFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblNickName
            // 
            this.lblNickName.AutoSize = true;
            this.lblNickName.Location = new System.Drawing.Point(12, 15);
            this.lblNickName.Name = "lblNickName";
            this.lblNickName.Size = new System.Drawing.Size(41, 12);
            this.lblNickName.TabIndex = 0;
            this.lblNickName.Text = "昵称：";
            // 
            // txtNickName
            // 
            this.txtNickName.Location = new System.Drawing.Point(100, 12);
            this.txtNickName.Name = "txtNickName";
            this.txtNickName.Size = new System.Drawing.Size(240, 21);
            this.txtNickName.TabIndex = 1;
            // 
            // lblPersonalExplanation
            // 
            this.lblPersonalExplanation.AutoSize = true;
            this.lblPersonalExplanation.Location = new System.Drawing.Point(12, 45);
            this.lblPersonalExplanation.Name = "lblPersonalExplanation";
            this.lblPersonalExplanation.Size = new System.Drawing.Size(65, 12);
            this.lblPersonalExplanation.TabIndex = 2;
            this.lblPersonalExplanation.Text = "个人说明：";
            // 
            // txtPersonalExplanation
            // 
            this.txtPersonalExplanation.Location = new System.Drawing.Point(100, 42);
            this.txtPersonalExplanation.Name = "txtPersonalExplanation";
            this.txtPersonalExplanation.Size = new System.Drawing.Size(240, 21);
            this.txtPersonalExplanation.TabIndex = 3;
            // 
            // cbxIsTopSide
            // 
            this.cbxIsTopSide.AutoSize = true;
            this.cbxIsTopSide.Location = new System.Drawing.Point(14, 75);
            this.cbxIsTopSide.Name = "cbxIsTopSide";
            this.cbxIsTopSide.Size = new System.Drawing.Size(96, 16);
            this.cbxIsTopSide.TabIndex = 4;
            this.cbxIsTopSide.Text = "窗口总在最前";
            this.cbxIsTopSide.UseVisualStyleBackColor = true;
            // 
            // cbxAutoLogin
            // 
            this.cbxAutoLogin.AutoSize = true;
            this.cbxAutoLogin.Location = new System.Drawing.Point(14, 100);
            this.cbxAutoLogin.Name = "cbxAutoLogin";
            this.cbxAutoLogin.Size = new System.Drawing.Size(72, 16);
            this.cbxAutoLogin.TabIndex = 5;
            this.cbxAutoLogin.Text = "自动登录";
            this.cbxAutoLogin.UseVisualStyleBackColor = true;
            // 
            // cbxAutoOpen
            // 
            this.cbxAutoOpen.AutoSize = true;
            this.cbxAutoOpen.Location = new System.Drawing.Point(14, 125);
            this.cbxAutoOpen.Name = "cbxAutoOpen";
            this.cbxAutoOpen.Size = new System.Drawing.Size(168, 16);
            this.cbxAutoOpen.TabIndex = 6;
            this.cbxAutoOpen.Text = "有新对话时自动打开聊天窗口";
            this.cbxAutoOpen.UseVisualStyleBackColor = true;
            // 
            // lblSoundFilePath
            // 
            this.lblSoundFilePath.AutoSize = true;
            this.lblSoundFilePath.Location = new System.Drawing.Point(12, 158);
            this.lblSoundFilePath.Name = "lblSoundFilePath";
            this.lblSoundFilePath.Size = new System.Drawing.Size(89, 12);
            this.lblSoundFilePath.TabIndex = 7;
            this.lblSoundFilePath.Text = "新对话提示音：";
            // 
            // txtSoundFilePath
            // 
            this.txtSoundFilePath.Location = new System.Drawing.Point(100, 155);
            this.txtSoundFilePath.Name = "txtSoundFilePath";
            this.txtSoundFilePath.ReadOnly = true;
            this.txtSoundFilePath.Size = new System.Drawing.Size(180, 21);
            this.txtSoundFilePath.TabIndex = 8;
            // 
            // btnSoundFile
            // 
            this.btnSoundFile.Location = new System.Drawing.Point(286, 154);
            this.btnSoundFile.Name = "btnSoundFile";
            this.btnSoundFile.Size = new System.Drawing.Size(54, 23);
            this.btnSoundFile.TabIndex = 9;
            this.btnSoundFile.Text = "浏览...";
            this.btnSoundFile.UseVisualStyleBackColor = true;
            this.btnSoundFile.Click += new System.EventHandler(this.btnSoundFile_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(184, 195);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(265, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ofdSoundFile
            // 
            this.ofdSoundFile.Filter = "声音文件(*.wav)|*.wav";
            // 
            // frmSettingOften
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 230);
            this.Controls.Add(this.lblNickName);
            this.Controls.Add(this.txtNickName);
            this.Controls.Add(this.lblPersonalExplanation);
            this.Controls.Add(this.txtPersonalExplanation);
            this.Controls.Add(this.cbxIsTopSide);
            this.Controls.Add(this.cbxAutoLogin);
            this.Controls.Add(this.cbxAutoOpen);
            this.Controls.Add(this.lblSoundFilePath);
            this.Controls.Add(this.txtSoundFilePath);
            this.Controls.Add(this.btnSoundFile);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSettingOften";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "常用设置";
            this.Load += new System.EventHandler(this.frmSettingOften_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNickName;
        private System.Windows.Forms.TextBox txtNickName;
        private System.Windows.Forms.Label lblPersonalExplanation;
        private System.Windows.Forms.TextBox txtPersonalExplanation;
        private System.Windows.Forms.CheckBox cbxIsTopSide;
        private System.Windows.Forms.CheckBox cbxAutoLogin;
        private System.Windows.Forms.CheckBox cbxAutoOpen;
        private System.Windows.Forms.Label lblSoundFilePath;
        private System.Windows.Forms.TextBox txtSoundFilePath;
        private System.Windows.Forms.Button btnSoundFile;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog ofdSoundFile;
    }
}
