namespace ODD
{
    partial class frmDialogChange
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogChange));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Btn_DialogChangeCancel = new System.Windows.Forms.Button();
            this.Btn_DialogChangeCommit = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(276, 331);
            this.treeView1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(276, 331);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Btn_DialogChangeCancel);
            this.panel2.Controls.Add(this.Btn_DialogChangeCommit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(8, 339);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(276, 36);
            this.panel2.TabIndex = 2;
            // 
            // Btn_DialogChangeCancel
            // 
            this.Btn_DialogChangeCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_DialogChangeCancel.Location = new System.Drawing.Point(183, 6);
            this.Btn_DialogChangeCancel.Name = "Btn_DialogChangeCancel";
            this.Btn_DialogChangeCancel.Size = new System.Drawing.Size(95, 23);
            this.Btn_DialogChangeCancel.TabIndex = 1;
            this.Btn_DialogChangeCancel.Text = "取消对话转接";
            this.Btn_DialogChangeCancel.UseVisualStyleBackColor = true;
            this.Btn_DialogChangeCancel.Click += new System.EventHandler(this.Btn_DialogChangeCancel_Click);
            // 
            // Btn_DialogChangeCommit
            // 
            this.Btn_DialogChangeCommit.Location = new System.Drawing.Point(12, 6);
            this.Btn_DialogChangeCommit.Name = "Btn_DialogChangeCommit";
            this.Btn_DialogChangeCommit.Size = new System.Drawing.Size(165, 23);
            this.Btn_DialogChangeCommit.TabIndex = 0;
            this.Btn_DialogChangeCommit.Text = "确定将对话转接至所选用户";
            this.Btn_DialogChangeCommit.UseVisualStyleBackColor = true;
            this.Btn_DialogChangeCommit.Click += new System.EventHandler(this.Btn_DialogChangeCommit_Click);
            // 
            // ODDDialogChangeForm
            // 
            this.AcceptButton = this.Btn_DialogChangeCommit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_DialogChangeCancel;
            this.ClientSize = new System.Drawing.Size(292, 383);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ODDDialogChangeForm";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "可转接的用户列表";
            this.Load += new System.EventHandler(this.ODDDialogChangeForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button Btn_DialogChangeCancel;
        private System.Windows.Forms.Button Btn_DialogChangeCommit;
    }
}
