namespace Q1
{
    partial class FormKey
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKey));
            this.lblPF1 = new System.Windows.Forms.Label();
            this.cmbPF1 = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPF1
            // 
            this.lblPF1.AutoSize = true;
            this.lblPF1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPF1.Location = new System.Drawing.Point(23, 54);
            this.lblPF1.Name = "lblPF1";
            this.lblPF1.Size = new System.Drawing.Size(28, 13);
            this.lblPF1.TabIndex = 0;
            this.lblPF1.Text = "PF1";
            // 
            // cmbPF1
            // 
            this.cmbPF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPF1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbPF1.FormattingEnabled = true;
            this.cmbPF1.Location = new System.Drawing.Point(98, 50);
            this.cmbPF1.Name = "cmbPF1";
            this.cmbPF1.Size = new System.Drawing.Size(210, 21);
            this.cmbPF1.TabIndex = 1;
            this.cmbPF1.SelectedIndexChanged += new System.EventHandler(this.cmbPF1_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(54, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Enabled = false;
            this.btnHelp.Location = new System.Drawing.Point(201, 112);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Visible = false;
            // 
            // FormKey
            // 
            this.AcceptButton = this.btnHelp;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(331, 170);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cmbPF1);
            this.Controls.Add(this.lblPF1);
            this.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Key Setting";
            this.Load += new System.EventHandler(this.FormKey_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormKey_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPF1;
        private System.Windows.Forms.ComboBox cmbPF1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
    }
}
