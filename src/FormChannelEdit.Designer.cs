namespace Q1
{
    partial class FormChannelEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChannelEdit));
            this.lblChannel = new System.Windows.Forms.Label();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.gbxChannelInfo = new System.Windows.Forms.GroupBox();
            this.chkScanAdd = new System.Windows.Forms.CheckBox();
            this.cmbScrambleType = new System.Windows.Forms.ComboBox();
            this.cmbBusyLock = new System.Windows.Forms.ComboBox();
            this.cmbSpace = new System.Windows.Forms.ComboBox();
            this.cmbTxPower = new System.Windows.Forms.ComboBox();
            this.cmbEncode = new System.Windows.Forms.ComboBox();
            this.cmbDecode = new System.Windows.Forms.ComboBox();
            this.txtTxFreq = new System.Windows.Forms.TextBox();
            this.txtRxFreq = new System.Windows.Forms.TextBox();
            this.lblScrambleType = new System.Windows.Forms.Label();
            this.lblBusyLock = new System.Windows.Forms.Label();
            this.lblSpace = new System.Windows.Forms.Label();
            this.lblTxPower = new System.Windows.Forms.Label();
            this.lblEncode = new System.Windows.Forms.Label();
            this.lblDecode = new System.Windows.Forms.Label();
            this.lblTxFreq = new System.Windows.Forms.Label();
            this.lblRxFreq = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.chkLocalID = new System.Windows.Forms.CheckBox();
            this.gbxTxOption = new System.Windows.Forms.GroupBox();
            this.chkScramble = new System.Windows.Forms.CheckBox();
            this.chkPttID = new System.Windows.Forms.CheckBox();
            this.chk1750 = new System.Windows.Forms.CheckBox();
            this.gbxChannelInfo.SuspendLayout();
            this.gbxTxOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblChannel
            // 
            this.lblChannel.AutoSize = true;
            this.lblChannel.Location = new System.Drawing.Point(55, 13);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(56, 13);
            this.lblChannel.TabIndex = 0;
            this.lblChannel.Text = "Channel";
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel.FormattingEnabled = true;
            this.cmbChannel.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10",
            "11", "12", "13", "14", "15", "16", "17", "18", "19", "20",
            "21", "22", "23", "24", "25", "26", "27", "28", "29", "30",
            "31", "32", "33", "34", "35", "36", "37", "38", "39", "40",
            "41", "42", "43", "44", "45", "46", "47", "48", "49", "50",
            "51", "52", "53", "54", "55", "56", "57", "58", "59", "60",
            "61", "62", "63", "64", "65", "66", "67", "68", "69", "70",
            "71", "72", "73", "74", "75", "76", "77", "78", "79", "80",
            "81", "82", "83", "84", "85", "86", "87", "88", "89", "90",
            "91", "92", "93", "94", "95", "96", "97", "98", "99"});
            this.cmbChannel.Location = new System.Drawing.Point(137, 13);
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Size = new System.Drawing.Size(121, 21);
            this.cmbChannel.TabIndex = 1;
            this.cmbChannel.SelectedIndexChanged += new System.EventHandler(this.cmbChannel_SelectedIndexChanged);
            // 
            // gbxChannelInfo
            // 
            this.gbxChannelInfo.Controls.Add(this.chkScramble);
            this.gbxChannelInfo.Controls.Add(this.gbxTxOption);
            this.gbxChannelInfo.Controls.Add(this.chkLocalID);
            this.gbxChannelInfo.Controls.Add(this.chkScanAdd);
            this.gbxChannelInfo.Controls.Add(this.cmbScrambleType);
            this.gbxChannelInfo.Controls.Add(this.cmbBusyLock);
            this.gbxChannelInfo.Controls.Add(this.cmbSpace);
            this.gbxChannelInfo.Controls.Add(this.cmbTxPower);
            this.gbxChannelInfo.Controls.Add(this.cmbEncode);
            this.gbxChannelInfo.Controls.Add(this.cmbDecode);
            this.gbxChannelInfo.Controls.Add(this.txtTxFreq);
            this.gbxChannelInfo.Controls.Add(this.txtRxFreq);
            this.gbxChannelInfo.Controls.Add(this.lblScrambleType);
            this.gbxChannelInfo.Controls.Add(this.lblBusyLock);
            this.gbxChannelInfo.Controls.Add(this.lblSpace);
            this.gbxChannelInfo.Controls.Add(this.lblTxPower);
            this.gbxChannelInfo.Controls.Add(this.lblEncode);
            this.gbxChannelInfo.Controls.Add(this.lblDecode);
            this.gbxChannelInfo.Controls.Add(this.lblTxFreq);
            this.gbxChannelInfo.Controls.Add(this.lblRxFreq);
            this.gbxChannelInfo.Location = new System.Drawing.Point(12, 40);
            this.gbxChannelInfo.Name = "gbxChannelInfo";
            this.gbxChannelInfo.Size = new System.Drawing.Size(441, 242);
            this.gbxChannelInfo.TabIndex = 2;
            this.gbxChannelInfo.TabStop = false;
            // 
            // chkScanAdd
            // 
            this.chkScanAdd.AutoSize = true;
            this.chkScanAdd.Location = new System.Drawing.Point(298, 17);
            this.chkScanAdd.Name = "chkScanAdd";
            this.chkScanAdd.Size = new System.Drawing.Size(82, 17);
            this.chkScanAdd.TabIndex = 16;
            this.chkScanAdd.Text = "Scan Add";
            this.chkScanAdd.UseVisualStyleBackColor = true;
            this.chkScanAdd.CheckedChanged += new System.EventHandler(this.chkScanAdd_CheckedChanged);
            // 
            // cmbScrambleType
            // 
            this.cmbScrambleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScrambleType.FormattingEnabled = true;
            this.cmbScrambleType.Location = new System.Drawing.Point(172, 212);
            this.cmbScrambleType.Name = "cmbScrambleType";
            this.cmbScrambleType.Size = new System.Drawing.Size(121, 21);
            this.cmbScrambleType.TabIndex = 15;
            this.cmbScrambleType.SelectedIndexChanged += new System.EventHandler(this.cmbScrambleType_SelectedIndexChanged);
            // 
            // cmbBusyLock
            // 
            this.cmbBusyLock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBusyLock.FormattingEnabled = true;
            this.cmbBusyLock.Location = new System.Drawing.Point(172, 184);
            this.cmbBusyLock.Name = "cmbBusyLock";
            this.cmbBusyLock.Size = new System.Drawing.Size(121, 21);
            this.cmbBusyLock.TabIndex = 14;
            this.cmbBusyLock.SelectedIndexChanged += new System.EventHandler(this.cmbBusyLock_SelectedIndexChanged);
            // 
            // cmbSpace
            // 
            this.cmbSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpace.FormattingEnabled = true;
            this.cmbSpace.Location = new System.Drawing.Point(172, 156);
            this.cmbSpace.Name = "cmbSpace";
            this.cmbSpace.Size = new System.Drawing.Size(121, 21);
            this.cmbSpace.TabIndex = 13;
            this.cmbSpace.SelectedIndexChanged += new System.EventHandler(this.cmbSpace_SelectedIndexChanged);
            // 
            // cmbTxPower
            // 
            this.cmbTxPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxPower.FormattingEnabled = true;
            this.cmbTxPower.Location = new System.Drawing.Point(172, 128);
            this.cmbTxPower.Name = "cmbTxPower";
            this.cmbTxPower.Size = new System.Drawing.Size(121, 21);
            this.cmbTxPower.TabIndex = 12;
            this.cmbTxPower.SelectedIndexChanged += new System.EventHandler(this.cmbTxPower_SelectedIndexChanged);
            // 
            // cmbEncode
            // 
            this.cmbEncode.FormattingEnabled = true;
            this.cmbEncode.Location = new System.Drawing.Point(172, 100);
            this.cmbEncode.Name = "cmbEncode";
            this.cmbEncode.Size = new System.Drawing.Size(121, 21);
            this.cmbEncode.TabIndex = 11;
            this.cmbEncode.SelectedIndexChanged += new System.EventHandler(this.cmbEncode_SelectedIndexChanged);
            this.cmbEncode.Leave += new System.EventHandler(this.cmbEncode_Leave);
            this.cmbEncode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEncode_KeyPress);
            this.cmbEncode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEncode_KeyDown);
            this.cmbEncode.TextUpdate += new System.EventHandler(this.cmbEncode_TextUpdate);
            // 
            // cmbDecode
            // 
            this.cmbDecode.FormattingEnabled = true;
            this.cmbDecode.Location = new System.Drawing.Point(172, 72);
            this.cmbDecode.Name = "cmbDecode";
            this.cmbDecode.Size = new System.Drawing.Size(121, 21);
            this.cmbDecode.TabIndex = 10;
            this.cmbDecode.SelectedIndexChanged += new System.EventHandler(this.cmbDecode_SelectedIndexChanged);
            this.cmbDecode.Leave += new System.EventHandler(this.cmbDecode_Leave);
            this.cmbDecode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDecode_KeyPress);
            this.cmbDecode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDecode_KeyDown);
            this.cmbDecode.TextUpdate += new System.EventHandler(this.cmbDecode_TextUpdate);
            // 
            // txtTxFreq
            // 
            this.txtTxFreq.Location = new System.Drawing.Point(172, 43);
            this.txtTxFreq.Name = "txtTxFreq";
            this.txtTxFreq.Size = new System.Drawing.Size(121, 22);
            this.txtTxFreq.TabIndex = 9;
            this.txtTxFreq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTxFreq_KeyDown);
            this.txtTxFreq.Leave += new System.EventHandler(this.txtTxFreq_Leave);
            this.txtTxFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTxFreq_KeyPress);
            // 
            // txtRxFreq
            // 
            this.txtRxFreq.Location = new System.Drawing.Point(172, 14);
            this.txtRxFreq.Name = "txtRxFreq";
            this.txtRxFreq.Size = new System.Drawing.Size(121, 22);
            this.txtRxFreq.TabIndex = 8;
            this.txtRxFreq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRxFreq_KeyDown);
            this.txtRxFreq.Leave += new System.EventHandler(this.txtRxFreq_Leave);
            this.txtRxFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRxFreq_KeyPress);
            // 
            // lblScrambleType
            // 
            this.lblScrambleType.AutoSize = true;
            this.lblScrambleType.Location = new System.Drawing.Point(11, 216);
            this.lblScrambleType.Name = "lblScrambleType";
            this.lblScrambleType.Size = new System.Drawing.Size(98, 13);
            this.lblScrambleType.TabIndex = 7;
            this.lblScrambleType.Text = "Scramble Type";
            // 
            // lblBusyLock
            // 
            this.lblBusyLock.AutoSize = true;
            this.lblBusyLock.Location = new System.Drawing.Point(11, 188);
            this.lblBusyLock.Name = "lblBusyLock";
            this.lblBusyLock.Size = new System.Drawing.Size(154, 13);
            this.lblBusyLock.TabIndex = 6;
            this.lblBusyLock.Text = "Busy Channel Lock-out";
            // 
            // lblSpace
            // 
            this.lblSpace.AutoSize = true;
            this.lblSpace.Location = new System.Drawing.Point(11, 160);
            this.lblSpace.Name = "lblSpace";
            this.lblSpace.Size = new System.Drawing.Size(112, 13);
            this.lblSpace.TabIndex = 5;
            this.lblSpace.Text = "Channel Spacing";
            // 
            // lblTxPower
            // 
            this.lblTxPower.AutoSize = true;
            this.lblTxPower.Location = new System.Drawing.Point(11, 132);
            this.lblTxPower.Name = "lblTxPower";
            this.lblTxPower.Size = new System.Drawing.Size(63, 13);
            this.lblTxPower.TabIndex = 4;
            this.lblTxPower.Text = "Tx Power";
            // 
            // lblEncode
            // 
            this.lblEncode.AutoSize = true;
            this.lblEncode.Location = new System.Drawing.Point(11, 104);
            this.lblEncode.Name = "lblEncode";
            this.lblEncode.Size = new System.Drawing.Size(119, 13);
            this.lblEncode.TabIndex = 3;
            this.lblEncode.Text = "CTCSS/DCS Encode";
            // 
            // lblDecode
            // 
            this.lblDecode.AutoSize = true;
            this.lblDecode.Location = new System.Drawing.Point(11, 76);
            this.lblDecode.Name = "lblDecode";
            this.lblDecode.Size = new System.Drawing.Size(119, 13);
            this.lblDecode.TabIndex = 2;
            this.lblDecode.Text = "CTCSS/DCS Decode";
            // 
            // lblTxFreq
            // 
            this.lblTxFreq.AutoSize = true;
            this.lblTxFreq.Location = new System.Drawing.Point(11, 48);
            this.lblTxFreq.Name = "lblTxFreq";
            this.lblTxFreq.Size = new System.Drawing.Size(91, 13);
            this.lblTxFreq.TabIndex = 1;
            this.lblTxFreq.Text = "Tx Frequency";
            // 
            // lblRxFreq
            // 
            this.lblRxFreq.AutoSize = true;
            this.lblRxFreq.Location = new System.Drawing.Point(11, 19);
            this.lblRxFreq.Name = "lblRxFreq";
            this.lblRxFreq.Size = new System.Drawing.Size(91, 13);
            this.lblRxFreq.TabIndex = 0;
            this.lblRxFreq.Text = "Rx Frequency";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(51, 285);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Enabled = false;
            this.btnHelp.Location = new System.Drawing.Point(252, 285);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Visible = false;
            // 
            // chkLocalID
            // 
            this.chkLocalID.AutoSize = true;
            this.chkLocalID.Location = new System.Drawing.Point(298, 46);
            this.chkLocalID.Name = "chkLocalID";
            this.chkLocalID.Size = new System.Drawing.Size(124, 17);
            this.chkLocalID.TabIndex = 17;
            this.chkLocalID.Text = "Detect LocalID";
            this.chkLocalID.UseVisualStyleBackColor = true;
            this.chkLocalID.CheckedChanged += new System.EventHandler(this.chkLocalID_CheckedChanged);
            // 
            // gbxTxOption
            // 
            this.gbxTxOption.Controls.Add(this.chk1750);
            this.gbxTxOption.Controls.Add(this.chkPttID);
            this.gbxTxOption.Location = new System.Drawing.Point(299, 71);
            this.gbxTxOption.Name = "gbxTxOption";
            this.gbxTxOption.Size = new System.Drawing.Size(136, 85);
            this.gbxTxOption.TabIndex = 18;
            this.gbxTxOption.TabStop = false;
            this.gbxTxOption.Text = "Tx Option";
            // 
            // chkScramble
            // 
            this.chkScramble.AutoSize = true;
            this.chkScramble.Location = new System.Drawing.Point(298, 158);
            this.chkScramble.Name = "chkScramble";
            this.chkScramble.Size = new System.Drawing.Size(82, 17);
            this.chkScramble.TabIndex = 19;
            this.chkScramble.Text = "Scramble";
            this.chkScramble.UseVisualStyleBackColor = true;
            this.chkScramble.CheckedChanged += new System.EventHandler(this.chkScramble_CheckedChanged);
            // 
            // chkPttID
            // 
            this.chkPttID.AutoSize = true;
            this.chkPttID.Location = new System.Drawing.Point(5, 25);
            this.chkPttID.Name = "chkPttID";
            this.chkPttID.Size = new System.Drawing.Size(61, 17);
            this.chkPttID.TabIndex = 0;
            this.chkPttID.Text = "PttID";
            this.chkPttID.UseVisualStyleBackColor = true;
            this.chkPttID.CheckedChanged += new System.EventHandler(this.chkPttID_CheckedChanged);
            // 
            // chk1750
            // 
            this.chk1750.AutoSize = true;
            this.chk1750.Location = new System.Drawing.Point(5, 55);
            this.chk1750.Name = "chk1750";
            this.chk1750.Size = new System.Drawing.Size(68, 17);
            this.chk1750.TabIndex = 1;
            this.chk1750.Text = "1750Hz";
            this.chk1750.UseVisualStyleBackColor = true;
            this.chk1750.CheckedChanged += new System.EventHandler(this.chk1750_CheckedChanged);
            // 
            // FormChannelEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(465, 320);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbxChannelInfo);
            this.Controls.Add(this.cmbChannel);
            this.Controls.Add(this.lblChannel);
            this.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormChannelEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Channel Edit";
            this.Load += new System.EventHandler(this.FormChannelEdit_Load);
            this.Activated += new System.EventHandler(this.FormChannelEdit_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormChannelEdit_FormClosed);
            this.gbxChannelInfo.ResumeLayout(false);
            this.gbxChannelInfo.PerformLayout();
            this.gbxTxOption.ResumeLayout(false);
            this.gbxTxOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.ComboBox cmbChannel;
        private System.Windows.Forms.GroupBox gbxChannelInfo;
        private System.Windows.Forms.Label lblScrambleType;
        private System.Windows.Forms.Label lblBusyLock;
        private System.Windows.Forms.Label lblSpace;
        private System.Windows.Forms.Label lblTxPower;
        private System.Windows.Forms.Label lblEncode;
        private System.Windows.Forms.Label lblDecode;
        private System.Windows.Forms.Label lblTxFreq;
        private System.Windows.Forms.Label lblRxFreq;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.CheckBox chkScanAdd;
        private System.Windows.Forms.ComboBox cmbScrambleType;
        private System.Windows.Forms.ComboBox cmbBusyLock;
        private System.Windows.Forms.ComboBox cmbSpace;
        private System.Windows.Forms.ComboBox cmbTxPower;
        private System.Windows.Forms.ComboBox cmbEncode;
        private System.Windows.Forms.ComboBox cmbDecode;
        private System.Windows.Forms.TextBox txtTxFreq;
        private System.Windows.Forms.TextBox txtRxFreq;
        private System.Windows.Forms.CheckBox chkScramble;
        private System.Windows.Forms.GroupBox gbxTxOption;
        private System.Windows.Forms.CheckBox chkLocalID;
        private System.Windows.Forms.CheckBox chk1750;
        private System.Windows.Forms.CheckBox chkPttID;
    }
}
