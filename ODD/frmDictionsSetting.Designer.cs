namespace ODD
{
    partial class frmDictionsSetting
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
            this.dgvDictions = new System.Windows.Forms.DataGridView();
            this.CommonWordName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDiction = new System.Windows.Forms.Label();
            this.txtDiction = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDictions)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDictions
            // 
            this.dgvDictions.AllowUserToAddRows = false;
            this.dgvDictions.AllowUserToDeleteRows = false;
            this.dgvDictions.AllowUserToResizeRows = false;
            this.dgvDictions.BackgroundColor = System.Drawing.Color.White;
            this.dgvDictions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDictions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CommonWordName});
            this.dgvDictions.Location = new System.Drawing.Point(12, 12);
            this.dgvDictions.MultiSelect = false;
            this.dgvDictions.Name = "dgvDictions";
            this.dgvDictions.ReadOnly = true;
            this.dgvDictions.RowHeadersVisible = false;
            this.dgvDictions.RowTemplate.Height = 23;
            this.dgvDictions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDictions.Size = new System.Drawing.Size(360, 200);
            this.dgvDictions.TabIndex = 0;
            this.dgvDictions.SelectionChanged += new System.EventHandler(this.dgvDictions_SelectionChanged);
            // 
            // CommonWordName
            // 
            this.CommonWordName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CommonWordName.DataPropertyName = "CommonWordName";
            this.CommonWordName.HeaderText = "常用语";
            this.CommonWordName.Name = "CommonWordName";
            this.CommonWordName.ReadOnly = true;
            // 
            // lblDiction
            // 
            this.lblDiction.AutoSize = true;
            this.lblDiction.Location = new System.Drawing.Point(12, 226);
            this.lblDiction.Name = "lblDiction";
            this.lblDiction.Size = new System.Drawing.Size(53, 12);
            this.lblDiction.TabIndex = 1;
            this.lblDiction.Text = "常用语：";
            // 
            // txtDiction
            // 
            this.txtDiction.Location = new System.Drawing.Point(71, 223);
            this.txtDiction.Name = "txtDiction";
            this.txtDiction.Size = new System.Drawing.Size(301, 21);
            this.txtDiction.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(135, 255);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(216, 255);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(297, 255);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmDictionsSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 290);
            this.Controls.Add(this.dgvDictions);
            this.Controls.Add(this.lblDiction);
            this.Controls.Add(this.txtDiction);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmDictionsSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "常用语设置";
            this.Load += new System.EventHandler(this.frmDictionsSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDictions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDictions;
        private System.Windows.Forms.DataGridViewTextBoxColumn CommonWordName;
        private System.Windows.Forms.Label lblDiction;
        private System.Windows.Forms.TextBox txtDiction;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
    }
}
