namespace ODD
{
    partial class frmInviteChatting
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
            this.lblInviteMessage = new System.Windows.Forms.Label();
            this.txtInviteMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInviteMessage
            // 
            this.lblInviteMessage.AutoSize = true;
            this.lblInviteMessage.Location = new System.Drawing.Point(12, 12);
            this.lblInviteMessage.Name = "lblInviteMessage";
            this.lblInviteMessage.Size = new System.Drawing.Size(65, 12);
            this.lblInviteMessage.TabIndex = 0;
            this.lblInviteMessage.Text = "邀请内容：";
            // 
            // txtInviteMessage
            // 
            this.txtInviteMessage.Location = new System.Drawing.Point(12, 30);
            this.txtInviteMessage.Multiline = true;
            this.txtInviteMessage.Name = "txtInviteMessage";
            this.txtInviteMessage.Size = new System.Drawing.Size(276, 90);
            this.txtInviteMessage.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(213, 130);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "发送邀请";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // frmInviteChatting
            // 
            this.AcceptButton = this.btnSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 165);
            this.Controls.Add(this.lblInviteMessage);
            this.Controls.Add(this.txtInviteMessage);
            this.Controls.Add(this.btnSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInviteChatting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "邀请交谈";
            this.Load += new System.EventHandler(this.frmInviteChatting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblInviteMessage;
        private System.Windows.Forms.TextBox txtInviteMessage;
        private System.Windows.Forms.Button btnSend;
    }
}
