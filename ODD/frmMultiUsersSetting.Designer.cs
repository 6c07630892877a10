namespace ODD
{
    partial class frmMultiUsersSetting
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblWebName = new System.Windows.Forms.Label();
            this.cbxWebName = new System.Windows.Forms.ComboBox();
            this.cbxWebId = new System.Windows.Forms.ComboBox();
            this.dgvUsers = new System.Windows.Forms.DataGridView();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NickName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pnlUser = new System.Windows.Forms.Panel();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblNickName = new System.Windows.Forms.Label();
            this.txtNickName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPasswordAgain = new System.Windows.Forms.Label();
            this.txtPasswordAgain = new System.Windows.Forms.TextBox();
            this.cbxIsEnable = new System.Windows.Forms.CheckBox();
            this.lblWebs = new System.Windows.Forms.Label();
            this.tvWebs = new System.Windows.Forms.TreeView();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPassword = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).BeginInit();
            this.pnlUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblWebName);
            this.pnlTop.Controls.Add(this.cbxWebName);
            this.pnlTop.Controls.Add(this.cbxWebId);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(8, 8);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(584, 36);
            this.pnlTop.TabIndex = 0;
            // 
            // lblWebName
            // 
            this.lblWebName.AutoSize = true;
            this.lblWebName.Location = new System.Drawing.Point(3, 12);
            this.lblWebName.Name = "lblWebName";
            this.lblWebName.Size = new System.Drawing.Size(65, 12);
            this.lblWebName.TabIndex = 0;
            this.lblWebName.Text = "网站名称：";
            // 
            // cbxWebName
            // 
            this.cbxWebName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWebName.FormattingEnabled = true;
            this.cbxWebName.Location = new System.Drawing.Point(74, 8);
            this.cbxWebName.Name = "cbxWebName";
            this.cbxWebName.Size = new System.Drawing.Size(238, 20);
            this.cbxWebName.TabIndex = 1;
            this.cbxWebName.SelectedIndexChanged += new System.EventHandler(this.cbxWebName_SelectedIndexChanged);
            // 
            // cbxWebId
            // 
            this.cbxWebId.FormattingEnabled = true;
            this.cbxWebId.Location = new System.Drawing.Point(74, 8);
            this.cbxWebId.Name = "cbxWebId";
            this.cbxWebId.Size = new System.Drawing.Size(157, 20);
            this.cbxWebId.TabIndex = 2;
            this.cbxWebId.Visible = false;
            // 
            // dgvUsers
            // 
            this.dgvUsers.AllowUserToAddRows = false;
            this.dgvUsers.AllowUserToDeleteRows = false;
            this.dgvUsers.BackgroundColor = System.Drawing.Color.White;
            this.dgvUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UserName,
            this.NickName,
            this.IsEnable});
            this.dgvUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUsers.Location = new System.Drawing.Point(8, 44);
            this.dgvUsers.MultiSelect = false;
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.ReadOnly = true;
            this.dgvUsers.RowHeadersVisible = false;
            this.dgvUsers.RowTemplate.Height = 23;
            this.dgvUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUsers.Size = new System.Drawing.Size(334, 318);
            this.dgvUsers.TabIndex = 1;
            this.dgvUsers.SelectionChanged += new System.EventHandler(this.dgvUsers_SelectionChanged);
            // 
            // UserName
            // 
            this.UserName.DataPropertyName = "UserName";
            this.UserName.HeaderText = "用户名";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            this.UserName.Width = 120;
            // 
            // NickName
            // 
            this.NickName.DataPropertyName = "NickName";
            this.NickName.HeaderText = "昵称";
            this.NickName.Name = "NickName";
            this.NickName.ReadOnly = true;
            this.NickName.Width = 140;
            // 
            // IsEnable
            // 
            this.IsEnable.DataPropertyName = "IsEnable";
            this.IsEnable.HeaderText = "启用";
            this.IsEnable.Name = "IsEnable";
            this.IsEnable.ReadOnly = true;
            this.IsEnable.Width = 50;
            // 
            // pnlUser
            // 
            this.pnlUser.Controls.Add(this.lblUserName);
            this.pnlUser.Controls.Add(this.txtUserName);
            this.pnlUser.Controls.Add(this.lblNickName);
            this.pnlUser.Controls.Add(this.txtNickName);
            this.pnlUser.Controls.Add(this.lblPassword);
            this.pnlUser.Controls.Add(this.txtPassword);
            this.pnlUser.Controls.Add(this.lblPasswordAgain);
            this.pnlUser.Controls.Add(this.txtPasswordAgain);
            this.pnlUser.Controls.Add(this.cbxIsEnable);
            this.pnlUser.Controls.Add(this.lblWebs);
            this.pnlUser.Controls.Add(this.tvWebs);
            this.pnlUser.Controls.Add(this.btnNew);
            this.pnlUser.Controls.Add(this.btnSave);
            this.pnlUser.Controls.Add(this.btnPassword);
            this.pnlUser.Controls.Add(this.btnDelete);
            this.pnlUser.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlUser.Location = new System.Drawing.Point(342, 44);
            this.pnlUser.Name = "pnlUser";
            this.pnlUser.Size = new System.Drawing.Size(250, 318);
            this.pnlUser.TabIndex = 2;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(10, 9);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(53, 12);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名：";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(82, 5);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(160, 21);
            this.txtUserName.TabIndex = 1;
            // 
            // lblNickName
            // 
            this.lblNickName.AutoSize = true;
            this.lblNickName.Location = new System.Drawing.Point(10, 36);
            this.lblNickName.Name = "lblNickName";
            this.lblNickName.Size = new System.Drawing.Size(41, 12);
            this.lblNickName.TabIndex = 2;
            this.lblNickName.Text = "昵称：";
            // 
            // txtNickName
            // 
            this.txtNickName.Location = new System.Drawing.Point(82, 32);
            this.txtNickName.Name = "txtNickName";
            this.txtNickName.Size = new System.Drawing.Size(160, 21);
            this.txtNickName.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(10, 63);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(41, 12);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "密码：";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(82, 59);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(160, 21);
            this.txtPassword.TabIndex = 5;
            // 
            // lblPasswordAgain
            // 
            this.lblPasswordAgain.AutoSize = true;
            this.lblPasswordAgain.Location = new System.Drawing.Point(10, 90);
            this.lblPasswordAgain.Name = "lblPasswordAgain";
            this.lblPasswordAgain.Size = new System.Drawing.Size(65, 12);
            this.lblPasswordAgain.TabIndex = 6;
            this.lblPasswordAgain.Text = "确认密码：";
            // 
            // txtPasswordAgain
            // 
            this.txtPasswordAgain.Location = new System.Drawing.Point(82, 86);
            this.txtPasswordAgain.Name = "txtPasswordAgain";
            this.txtPasswordAgain.PasswordChar = '*';
            this.txtPasswordAgain.Size = new System.Drawing.Size(160, 21);
            this.txtPasswordAgain.TabIndex = 7;
            // 
            // cbxIsEnable
            // 
            this.cbxIsEnable.AutoSize = true;
            this.cbxIsEnable.Checked = true;
            this.cbxIsEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxIsEnable.Location = new System.Drawing.Point(82, 113);
            this.cbxIsEnable.Name = "cbxIsEnable";
            this.cbxIsEnable.Size = new System.Drawing.Size(72, 16);
            this.cbxIsEnable.TabIndex = 8;
            this.cbxIsEnable.Text = "启用用户";
            this.cbxIsEnable.UseVisualStyleBackColor = true;
            // 
            // lblWebs
            // 
            this.lblWebs.AutoSize = true;
            this.lblWebs.Location = new System.Drawing.Point(10, 138);
            this.lblWebs.Name = "lblWebs";
            this.lblWebs.Size = new System.Drawing.Size(77, 12);
            this.lblWebs.TabIndex = 9;
            this.lblWebs.Text = "管理的网站：";
            // 
            // tvWebs
            // 
            this.tvWebs.CheckBoxes = true;
            this.tvWebs.Location = new System.Drawing.Point(12, 156);
            this.tvWebs.Name = "tvWebs";
            this.tvWebs.ShowLines = false;
            this.tvWebs.Size = new System.Drawing.Size(230, 96);
            this.tvWebs.TabIndex = 10;
            this.tvWebs.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvWebs_AfterCheck);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(12, 262);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(72, 23);
            this.btnNew.TabIndex = 11;
            this.btnNew.Text = "新建用户";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(90, 262);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(72, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPassword
            // 
            this.btnPassword.Location = new System.Drawing.Point(168, 262);
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.Size = new System.Drawing.Size(74, 23);
            this.btnPassword.TabIndex = 13;
            this.btnPassword.Text = "修改密码";
            this.btnPassword.UseVisualStyleBackColor = true;
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(12, 291);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 23);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "删除用户";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmMultiUsersSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 370);
            this.Controls.Add(this.dgvUsers);
            this.Controls.Add(this.pnlUser);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmMultiUsersSetting";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "多用户管理";
            this.Load += new System.EventHandler(this.frmMultiUsersSetting_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).EndInit();
            this.pnlUser.ResumeLayout(false);
            this.pnlUser.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblWebName;
        private System.Windows.Forms.ComboBox cbxWebName;
        private System.Windows.Forms.ComboBox cbxWebId;
        private System.Windows.Forms.DataGridView dgvUsers;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NickName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsEnable;
        private System.Windows.Forms.Panel pnlUser;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblNickName;
        private System.Windows.Forms.TextBox txtNickName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPasswordAgain;
        private System.Windows.Forms.TextBox txtPasswordAgain;
        private System.Windows.Forms.CheckBox cbxIsEnable;
        private System.Windows.Forms.Label lblWebs;
        private System.Windows.Forms.TreeView tvWebs;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPassword;
        private System.Windows.Forms.Button btnDelete;
    }
}
