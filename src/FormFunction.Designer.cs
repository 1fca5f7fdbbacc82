namespace Q1
{
    partial class FormFunction
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFunction));
            this.lblTOT = new System.Windows.Forms.Label();
            this.lblTOTWarning = new System.Windows.Forms.Label();
            this.lblSQ = new System.Windows.Forms.Label();
            this.lblVoice = new System.Windows.Forms.Label();
            this.chkSave = new System.Windows.Forms.CheckBox();
            this.chkScramble = new System.Windows.Forms.CheckBox();
            this.cmbTOT = new System.Windows.Forms.ComboBox();
            this.cmbTOTWarning = new System.Windows.Forms.ComboBox();
            this.cmbSQ = new System.Windows.Forms.ComboBox();
            this.cmbVoice = new System.Windows.Forms.ComboBox();
            this.gbxVox = new System.Windows.Forms.GroupBox();
            this.lblVoxLevel = new System.Windows.Forms.Label();
            this.cmbVoxLevel = new System.Windows.Forms.ComboBox();
            this.chkVox = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.chkKeyLock = new System.Windows.Forms.CheckBox();
            this.chkRoger = new System.Windows.Forms.CheckBox();
            this.chkBeep = new System.Windows.Forms.CheckBox();
            this.gbxDtmf = new System.Windows.Forms.GroupBox();
            this.lblDtmfTime = new System.Windows.Forms.Label();
            this.lblDtmfLocalId = new System.Windows.Forms.Label();
            this.lblDtmfPttId = new System.Windows.Forms.Label();
            this.cmbDtmfTime = new System.Windows.Forms.ComboBox();
            this.txtDtmfLocalId = new System.Windows.Forms.TextBox();
            this.txtDtmfPttId = new System.Windows.Forms.TextBox();
            this.chkDtmfSide = new System.Windows.Forms.CheckBox();
            this.gbxVox.SuspendLayout();
            this.gbxDtmf.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTOT
            // 
            this.lblTOT.AutoSize = true;
            this.lblTOT.Location = new System.Drawing.Point(8, 18);
            this.lblTOT.Name = "lblTOT";
            this.lblTOT.Size = new System.Drawing.Size(161, 13);
            this.lblTOT.TabIndex = 0;
            this.lblTOT.Text = "Time Out Timer(TOT)[s]";
            // 
            // lblTOTWarning
            // 
            this.lblTOTWarning.AutoSize = true;
            this.lblTOTWarning.Location = new System.Drawing.Point(29, 49);
            this.lblTOTWarning.Name = "lblTOTWarning";
            this.lblTOTWarning.Size = new System.Drawing.Size(140, 13);
            this.lblTOTWarning.TabIndex = 2;
            this.lblTOTWarning.Text = "TOT Warning Time[s]";
            // 
            // lblSQ
            // 
            this.lblSQ.AutoSize = true;
            this.lblSQ.Location = new System.Drawing.Point(71, 80);
            this.lblSQ.Name = "lblSQ";
            this.lblSQ.Size = new System.Drawing.Size(98, 13);
            this.lblSQ.TabIndex = 4;
            this.lblSQ.Text = "Squelch Level";
            // 
            // lblVoice
            // 
            this.lblVoice.AutoSize = true;
            this.lblVoice.Location = new System.Drawing.Point(50, 111);
            this.lblVoice.Name = "lblVoice";
            this.lblVoice.Size = new System.Drawing.Size(119, 13);
            this.lblVoice.TabIndex = 6;
            this.lblVoice.Text = "1750Hz Hold Time";
            // 
            // chkSave
            // 
            this.chkSave.AutoSize = true;
            this.chkSave.Location = new System.Drawing.Point(53, 147);
            this.chkSave.Name = "chkSave";
            this.chkSave.Size = new System.Drawing.Size(110, 17);
            this.chkSave.TabIndex = 8;
            this.chkSave.Text = "Battery Save";
            this.chkSave.UseVisualStyleBackColor = true;
            this.chkSave.CheckedChanged += new System.EventHandler(this.chkSave_CheckedChanged);
            // 
            // chkScramble
            // 
            this.chkScramble.AutoSize = true;
            this.chkScramble.Location = new System.Drawing.Point(53, 173);
            this.chkScramble.Name = "chkScramble";
            this.chkScramble.Size = new System.Drawing.Size(131, 17);
            this.chkScramble.TabIndex = 9;
            this.chkScramble.Text = "Scramble Enable";
            this.chkScramble.UseVisualStyleBackColor = true;
            this.chkScramble.CheckedChanged += new System.EventHandler(this.chkScramble_CheckedChanged);
            // 
            // cmbTOT
            // 
            this.cmbTOT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTOT.FormattingEnabled = true;
            this.cmbTOT.Location = new System.Drawing.Point(179, 14);
            this.cmbTOT.Name = "cmbTOT";
            this.cmbTOT.Size = new System.Drawing.Size(121, 21);
            this.cmbTOT.TabIndex = 1;
            this.cmbTOT.SelectedIndexChanged += new System.EventHandler(this.cmbTOT_SelectedIndexChanged);
            // 
            // cmbTOTWarning
            // 
            this.cmbTOTWarning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTOTWarning.FormattingEnabled = true;
            this.cmbTOTWarning.Location = new System.Drawing.Point(179, 45);
            this.cmbTOTWarning.Name = "cmbTOTWarning";
            this.cmbTOTWarning.Size = new System.Drawing.Size(121, 21);
            this.cmbTOTWarning.TabIndex = 3;
            this.cmbTOTWarning.SelectedIndexChanged += new System.EventHandler(this.cmbTOTWarning_SelectedIndexChanged);
            // 
            // cmbSQ
            // 
            this.cmbSQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQ.FormattingEnabled = true;
            this.cmbSQ.Location = new System.Drawing.Point(179, 76);
            this.cmbSQ.Name = "cmbSQ";
            this.cmbSQ.Size = new System.Drawing.Size(121, 21);
            this.cmbSQ.TabIndex = 5;
            this.cmbSQ.SelectedIndexChanged += new System.EventHandler(this.cmbSQ_SelectedIndexChanged);
            // 
            // cmbVoice
            // 
            this.cmbVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoice.FormattingEnabled = true;
            this.cmbVoice.Location = new System.Drawing.Point(179, 107);
            this.cmbVoice.Name = "cmbVoice";
            this.cmbVoice.Size = new System.Drawing.Size(121, 21);
            this.cmbVoice.TabIndex = 7;
            this.cmbVoice.SelectedIndexChanged += new System.EventHandler(this.cmbVoice_SelectedIndexChanged);
            // 
            // gbxVox
            // 
            this.gbxVox.Controls.Add(this.lblVoxLevel);
            this.gbxVox.Controls.Add(this.cmbVoxLevel);
            this.gbxVox.Controls.Add(this.chkVox);
            this.gbxVox.Location = new System.Drawing.Point(312, 14);
            this.gbxVox.Name = "gbxVox";
            this.gbxVox.Size = new System.Drawing.Size(211, 100);
            this.gbxVox.TabIndex = 10;
            this.gbxVox.TabStop = false;
            this.gbxVox.Text = "VOX Setting";
            // 
            // lblVoxLevel
            // 
            this.lblVoxLevel.AutoSize = true;
            this.lblVoxLevel.Location = new System.Drawing.Point(6, 66);
            this.lblVoxLevel.Name = "lblVoxLevel";
            this.lblVoxLevel.Size = new System.Drawing.Size(70, 13);
            this.lblVoxLevel.TabIndex = 1;
            this.lblVoxLevel.Text = "VOX Level";
            // 
            // cmbVoxLevel
            // 
            this.cmbVoxLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoxLevel.FormattingEnabled = true;
            this.cmbVoxLevel.Location = new System.Drawing.Point(85, 62);
            this.cmbVoxLevel.Name = "cmbVoxLevel";
            this.cmbVoxLevel.Size = new System.Drawing.Size(121, 21);
            this.cmbVoxLevel.TabIndex = 2;
            this.cmbVoxLevel.SelectedIndexChanged += new System.EventHandler(this.cmbVoxLevel_SelectedIndexChanged);
            // 
            // chkVox
            // 
            this.chkVox.AutoSize = true;
            this.chkVox.Location = new System.Drawing.Point(6, 30);
            this.chkVox.Name = "chkVox";
            this.chkVox.Size = new System.Drawing.Size(110, 17);
            this.chkVox.TabIndex = 0;
            this.chkVox.Text = "VOX Function";
            this.chkVox.UseVisualStyleBackColor = true;
            this.chkVox.CheckedChanged += new System.EventHandler(this.chkVox_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(18, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Enabled = false;
            this.btnHelp.Location = new System.Drawing.Point(145, 275);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 12;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Visible = false;
            // 
            // chkKeyLock
            // 
            this.chkKeyLock.AutoSize = true;
            this.chkKeyLock.Location = new System.Drawing.Point(53, 199);
            this.chkKeyLock.Name = "chkKeyLock";
            this.chkKeyLock.Size = new System.Drawing.Size(124, 17);
            this.chkKeyLock.TabIndex = 13;
            this.chkKeyLock.Text = "Enable KeyLock";
            this.chkKeyLock.UseVisualStyleBackColor = true;
            this.chkKeyLock.CheckedChanged += new System.EventHandler(this.chkKeyLock_CheckedChanged);
            // 
            // chkRoger
            // 
            this.chkRoger.AutoSize = true;
            this.chkRoger.Location = new System.Drawing.Point(53, 225);
            this.chkRoger.Name = "chkRoger";
            this.chkRoger.Size = new System.Drawing.Size(110, 17);
            this.chkRoger.TabIndex = 14;
            this.chkRoger.Text = "Enable Roger";
            this.chkRoger.UseVisualStyleBackColor = true;
            this.chkRoger.CheckedChanged += new System.EventHandler(this.chkRoger_CheckedChanged);
            // 
            // chkBeep
            // 
            this.chkBeep.AutoSize = true;
            this.chkBeep.Location = new System.Drawing.Point(53, 251);
            this.chkBeep.Name = "chkBeep";
            this.chkBeep.Size = new System.Drawing.Size(54, 17);
            this.chkBeep.TabIndex = 15;
            this.chkBeep.Text = "Beep";
            this.chkBeep.UseVisualStyleBackColor = true;
            this.chkBeep.CheckedChanged += new System.EventHandler(this.chkBeep_CheckedChanged);
            // 
            // gbxDtmf
            // 
            this.gbxDtmf.Controls.Add(this.lblDtmfTime);
            this.gbxDtmf.Controls.Add(this.lblDtmfLocalId);
            this.gbxDtmf.Controls.Add(this.lblDtmfPttId);
            this.gbxDtmf.Controls.Add(this.cmbDtmfTime);
            this.gbxDtmf.Controls.Add(this.txtDtmfLocalId);
            this.gbxDtmf.Controls.Add(this.txtDtmfPttId);
            this.gbxDtmf.Controls.Add(this.chkDtmfSide);
            this.gbxDtmf.Location = new System.Drawing.Point(236, 133);
            this.gbxDtmf.Name = "gbxDtmf";
            this.gbxDtmf.Size = new System.Drawing.Size(287, 165);
            this.gbxDtmf.TabIndex = 16;
            this.gbxDtmf.TabStop = false;
            this.gbxDtmf.Text = "DTMF Setting";
            // 
            // lblDtmfTime
            // 
            this.lblDtmfTime.AutoSize = true;
            this.lblDtmfTime.Location = new System.Drawing.Point(26, 141);
            this.lblDtmfTime.Name = "lblDtmfTime";
            this.lblDtmfTime.Size = new System.Drawing.Size(126, 13);
            this.lblDtmfTime.TabIndex = 6;
            this.lblDtmfTime.Text = "DTMF Hold Time[s]";
            // 
            // lblDtmfLocalId
            // 
            this.lblDtmfLocalId.AutoSize = true;
            this.lblDtmfLocalId.Location = new System.Drawing.Point(89, 102);
            this.lblDtmfLocalId.Name = "lblDtmfLocalId";
            this.lblDtmfLocalId.Size = new System.Drawing.Size(63, 13);
            this.lblDtmfLocalId.TabIndex = 5;
            this.lblDtmfLocalId.Text = "Local ID";
            // 
            // lblDtmfPttId
            // 
            this.lblDtmfPttId.AutoSize = true;
            this.lblDtmfPttId.Location = new System.Drawing.Point(110, 62);
            this.lblDtmfPttId.Name = "lblDtmfPttId";
            this.lblDtmfPttId.Size = new System.Drawing.Size(42, 13);
            this.lblDtmfPttId.TabIndex = 4;
            this.lblDtmfPttId.Text = "PttID";
            // 
            // cmbDtmfTime
            // 
            this.cmbDtmfTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDtmfTime.FormattingEnabled = true;
            this.cmbDtmfTime.Location = new System.Drawing.Point(157, 137);
            this.cmbDtmfTime.Name = "cmbDtmfTime";
            this.cmbDtmfTime.Size = new System.Drawing.Size(121, 21);
            this.cmbDtmfTime.TabIndex = 3;
            this.cmbDtmfTime.SelectedIndexChanged += new System.EventHandler(this.cmbDtmfTime_SelectedIndexChanged);
            // 
            // txtDtmfLocalId
            // 
            this.txtDtmfLocalId.Location = new System.Drawing.Point(156, 97);
            this.txtDtmfLocalId.MaxLength = 5;
            this.txtDtmfLocalId.Name = "txtDtmfLocalId";
            this.txtDtmfLocalId.Size = new System.Drawing.Size(121, 22);
            this.txtDtmfLocalId.TabIndex = 2;
            this.txtDtmfLocalId.Leave += new System.EventHandler(this.txtDtmfLocalId_Leave);
            this.txtDtmfLocalId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDtmfLocalId_KeyPress);
            // 
            // txtDtmfPttId
            // 
            this.txtDtmfPttId.Location = new System.Drawing.Point(156, 57);
            this.txtDtmfPttId.MaxLength = 5;
            this.txtDtmfPttId.Name = "txtDtmfPttId";
            this.txtDtmfPttId.Size = new System.Drawing.Size(121, 22);
            this.txtDtmfPttId.TabIndex = 1;
            this.txtDtmfPttId.Leave += new System.EventHandler(this.txtDtmfPttId_Leave);
            this.txtDtmfPttId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDtmfPttId_KeyPress);
            // 
            // chkDtmfSide
            // 
            this.chkDtmfSide.AutoSize = true;
            this.chkDtmfSide.Location = new System.Drawing.Point(108, 22);
            this.chkDtmfSide.Name = "chkDtmfSide";
            this.chkDtmfSide.Size = new System.Drawing.Size(89, 17);
            this.chkDtmfSide.TabIndex = 0;
            this.chkDtmfSide.Text = "DTMF Side";
            this.chkDtmfSide.UseVisualStyleBackColor = true;
            this.chkDtmfSide.CheckedChanged += new System.EventHandler(this.chkDtmfSide_CheckedChanged);
            // 
            // FormFunction
            // 
            this.AcceptButton = this.btnHelp;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(526, 303);
            this.Controls.Add(this.gbxDtmf);
            this.Controls.Add(this.chkBeep);
            this.Controls.Add(this.chkRoger);
            this.Controls.Add(this.chkKeyLock);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbxVox);
            this.Controls.Add(this.cmbVoice);
            this.Controls.Add(this.cmbSQ);
            this.Controls.Add(this.cmbTOTWarning);
            this.Controls.Add(this.cmbTOT);
            this.Controls.Add(this.chkScramble);
            this.Controls.Add(this.chkSave);
            this.Controls.Add(this.lblVoice);
            this.Controls.Add(this.lblSQ);
            this.Controls.Add(this.lblTOTWarning);
            this.Controls.Add(this.lblTOT);
            this.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormFunction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Function Setup";
            this.Load += new System.EventHandler(this.FormFunction_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFunction_FormClosed);
            this.gbxVox.ResumeLayout(false);
            this.gbxVox.PerformLayout();
            this.gbxDtmf.ResumeLayout(false);
            this.gbxDtmf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTOT;
        private System.Windows.Forms.Label lblTOTWarning;
        private System.Windows.Forms.Label lblSQ;
        private System.Windows.Forms.Label lblVoice;
        private System.Windows.Forms.CheckBox chkSave;
        private System.Windows.Forms.CheckBox chkScramble;
        private System.Windows.Forms.ComboBox cmbTOT;
        private System.Windows.Forms.ComboBox cmbTOTWarning;
        private System.Windows.Forms.ComboBox cmbSQ;
        private System.Windows.Forms.ComboBox cmbVoice;
        private System.Windows.Forms.GroupBox gbxVox;
        private System.Windows.Forms.Label lblVoxLevel;
        private System.Windows.Forms.ComboBox cmbVoxLevel;
        private System.Windows.Forms.CheckBox chkVox;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.CheckBox chkKeyLock;
        private System.Windows.Forms.CheckBox chkRoger;
        private System.Windows.Forms.CheckBox chkBeep;
        private System.Windows.Forms.GroupBox gbxDtmf;
        private System.Windows.Forms.Label lblDtmfTime;
        private System.Windows.Forms.Label lblDtmfLocalId;
        private System.Windows.Forms.Label lblDtmfPttId;
        private System.Windows.Forms.ComboBox cmbDtmfTime;
        private System.Windows.Forms.TextBox txtDtmfLocalId;
        private System.Windows.Forms.TextBox txtDtmfPttId;
        private System.Windows.Forms.CheckBox chkDtmfSide;
    }
}
