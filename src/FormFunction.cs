/*
 * A settings form edits a block of function settings held as bytes in the shared buffer
 * ShareData.DataList, each setting at a fixed offset from the base address cnMainSetStartH * 256 +
 * cnMainSetStartL. On Load, LoadLanguage fills every combo box with items in English or Chinese
 * according to ShareData.English, then calls LoadConfig, which reads each byte, writes a default
 * back into the buffer when the stored value is out of range, and sets the matching control. From
 * then on each control's change handler writes its new index or 0/1 flag straight back into the
 * same byte, so the buffer always mirrors the form. The two DTMF ID boxes are kept as five hex
 * digits, one digit per byte, through GetId on load and SaveId when a box loses focus. The lists
 * must be filled before LoadConfig runs, because selecting an index requires the items to exist.
 */
using System;
using System.Windows.Forms;

namespace Q1
{
    public partial class FormFunction : Form
    {
        public FormFunction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 语言更新。
        /// </summary>
        public void LoadLanguage()
        {
            int i = 0;

            // Clearing first means a second call, for example after a language switch, rebuilds
            // the lists instead of appending duplicates.
            cmbTOT.Items.Clear();
            cmbTOTWarning.Items.Clear();
            cmbSQ.Items.Clear();
            cmbVoice.Items.Clear();
            cmbVoxLevel.Items.Clear();
            cmbDtmfTime.Items.Clear();

            // Squelch items are plain digits 0 to 9 in both languages, so they are added before
            // the language branch; the item index equals the stored level.
            for (i = 0; i <= 9; i++)
            {
                cmbSQ.Items.Add(i.ToString());
            }

            if (ShareData.English == true)
            {
                this.Text = "Function Setup";

                lblTOT.Text = "Time Out Timer(TOT)[s]";
                // Forty items from 15 to 600 seconds in steps of 15, so item index n stands for (n
                // + 1) * 15 seconds; index 11 is "180".
                for (i = 1; i <= 40; i++)
                {
                    cmbTOT.Items.Add((i * 15).ToString());
                }
                lblTOTWarning.Text = "TOT Warning Time[s]";
                // "Off" takes index 0, so the warning time in seconds equals the item index, from
                // 1 to 10.
                cmbTOTWarning.Items.Add("Off");
                for (i = 1; i <= 10; i++)
                {
                    cmbTOTWarning.Items.Add(i.ToString());
                }
                lblSQ.Text = "Squelch Level";
                lblVoice.Text = "1750Hz Hold Time";
                // Six items from 0.5 to 3 seconds; index n means 0.5 * (n + 1) seconds, so index 2
                // shows "1.5s".
                for (i = 1; i <= 6; i++)
                {
                    cmbVoice.Items.Add(string.Format("{0}s", 0.5 * i));
                }
                chkSave.Text = "Battery Save";
                chkScramble.Text = "Scramble Enable";
                chkKeyLock.Text = "Enable KeyLock";
                chkRoger.Text = "Enable Roger";
                chkBeep.Text = "Beep";
                gbxVox.Text = "VOX Setting";
                chkVox.Text = "VOX Function";
                lblVoxLevel.Text = "VOX Level";
                // Index 0 is "Off" and indexes 1 to 9 are the levels, giving ten items that match
                // the stored range 0 to 9.
                cmbVoxLevel.Items.Add("Off");
                for (i = 1; i <= 9; i++)
                {
                    cmbVoxLevel.Items.Add(i.ToString());
                }
                gbxDtmf.Text = "DTMF Setting";
                chkDtmfSide.Text = "DTMF Side";
                lblDtmfPttId.Text = "PttID";
                lblDtmfLocalId.Text = "Local ID";
                lblDtmfTime.Text = "DTMF Hold Time[s]";
                // Index 0 is "Off" and indexes 1 to 15 are seconds, sixteen items for stored
                // values 0 to 15.
                cmbDtmfTime.Items.Add("Off");
                for (i = 1; i <= 15; i++)
                {
                    cmbDtmfTime.Items.Add(string.Format("{0}s", i));
                }
                btnCancel.Text = "&Close";
                btnHelp.Text = "&Help";
            }
            else
            {
                this.Text = "功能设定";

                lblTOT.Text = "超时定时器(TOT)[秒]";
                // The Chinese branch builds the same item counts and order as the English one, so
                // stored indexes mean the same thing in either language.
                for (i = 1; i <= 40; i++)
                {
                    cmbTOT.Items.Add((i * 15).ToString());
                }
                lblTOTWarning.Text = "超时定时器预警[秒]";
                cmbTOTWarning.Items.Add("关");
                for (i = 1; i <= 10; i++)
                {
                    cmbTOTWarning.Items.Add(i.ToString());
                }
                lblSQ.Text = "静噪等级";
                lblVoice.Text = "1750Hz发射时长";
                for (i = 1; i <= 6; i++)
                {
                    cmbVoice.Items.Add(string.Format("{0}秒", 0.5 * i));
                }
                chkSave.Text = "省电";
                chkScramble.Text = "扰频激活";
                chkKeyLock.Text = "使能键盘锁定";
                chkRoger.Text = "发射结束提示音";
                chkBeep.Text = "哔音";
                gbxVox.Text = "声控设置";
                chkVox.Text = "声控功能";
                lblVoxLevel.Text = "声控等级";
                cmbVoxLevel.Items.Add("关");
                for (i = 1; i <= 9; i++)
                {
                    cmbVoxLevel.Items.Add(i.ToString());
                }
                gbxDtmf.Text = "DTMF设置";
                chkDtmfSide.Text = "DTMF侧音";
                lblDtmfPttId.Text = "PttID";
                lblDtmfLocalId.Text = "本机ID";
                lblDtmfTime.Text = "DTMF保持时间[秒]";
                cmbDtmfTime.Items.Add("关");
                for (i = 1; i <= 15; i++)
                {
                    cmbDtmfTime.Items.Add(string.Format("{0}秒", i));
                }
                btnCancel.Text = "关闭(&C)";
                btnHelp.Text = "帮助(&H)";
            }

            // Runs last because it sets SelectedIndex on the lists just rebuilt; this also
            // restores the selections that clearing the items removed.
            LoadConfig();
        }

        /// <summary>
        /// 配置读取。
        /// </summary>
        private void LoadConfig()
        {
            // The TOT byte is stored 1-based: valid values are 1 to 40 and map to index value - 1.
            // Zero or anything above 40 is replaced by 12, which selects index 11, shown as 180
            // seconds.
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 4] > 40 ||
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 4] == 0)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 4] = 12;
                cmbTOT.SelectedIndex = 11;
            }
            else
            {
                // Setting SelectedIndex raises cmbTOT_SelectedIndexChanged, which writes index + 1
                // back, the same value just read.
                cmbTOT.SelectedIndex =
                    ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 4] - 1;
            }

            // Valid warning values are 0 to 10 and are used as the index directly; larger values
            // are reset to 0, which is "Off".
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 5] > 10)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 5] = 0;
                cmbTOTWarning.SelectedIndex = 0;
            }
            else
            {
                cmbTOTWarning.SelectedIndex =
                    ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 5];
            }

            // Squelch level 0 to 9 is the index directly; an out-of-range value becomes 3 in both
            // the buffer and the list.
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 3] > 9)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 3] = 3;
                cmbSQ.SelectedIndex = 3;
            }
            else
            {
                cmbSQ.SelectedIndex =
                    ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 3];
            }

            // Six items means indexes 0 to 5; anything above 5 is reset to 0, the 0.5 second
            // entry.
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] > 5)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] = 0;
                cmbVoice.SelectedIndex = 0;
            }
            else
            {
                cmbVoice.SelectedIndex =
                    ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13];
            }

            // Only the exact value 1 counts as on; any other byte is normalised to 0 in the
            // buffer. Enabled is set here as well as in chkVox_CheckedChanged because
            // CheckedChanged fires only when the value actually changes, so keeping the state
            // already held would leave the level list out of sync.
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 8] == 1)
            {
                chkVox.Checked = true;
                cmbVoxLevel.Enabled = true;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 8] = 0;
                chkVox.Checked = false;
                cmbVoxLevel.Enabled = false;
            }

            // The VOX level is loaded whether or not VOX is enabled; values above 9 become 3.
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 9] > 9)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 9] = 3;
                cmbVoxLevel.SelectedIndex = 3;
            }
            else
            {
                cmbVoxLevel.SelectedIndex =
                    ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 9];
            }

            // Battery save, scramble, key lock, roger, beep and DTMF side tone all follow the same
            // rule: 1 means checked and any other stored value is rewritten as 0.
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 6] == 1)
            {
                chkSave.Checked = true;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 6] = 0;
                chkSave.Checked = false;
            }

            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 7] == 1)
            {
                chkScramble.Checked = true;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 7] = 0;
                chkScramble.Checked = false;
            }

            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 11] == 1)
            {
                chkKeyLock.Checked = true;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 11] = 0;
                chkKeyLock.Checked = false;
            }

            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] == 1)
            {
                chkRoger.Checked = true;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] = 0;
                chkRoger.Checked = false;
            }

            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 15] == 1)
            {
                chkBeep.Checked = true;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 15] = 0;
                chkBeep.Checked = false;
            }


            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 10] == 1)
            {
                chkDtmfSide.Checked = true;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 10] = 0;
                chkDtmfSide.Checked = false;
            }

            // DTMF hold time is 0 to 15 and used as the index directly; values above 15 are reset
            // to 0, which is "Off".
            if (ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 12] > 15)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 12] = 0;
                cmbDtmfTime.SelectedIndex = 0;
            }
            else
            {
                cmbDtmfTime.SelectedIndex =
                    ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 12];
            }

            // PttID occupies five bytes from offset 16 and Local ID five bytes from offset 21, so
            // the two IDs sit back to back without overlap.
            txtDtmfPttId.Text = GetId(ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 16);
            txtDtmfLocalId.Text = GetId(ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 21);
        }

        /// <summary>
        /// 保存ID。
        /// </summary>
        /// <param name="address">起始地址。</param>
        /// <param name="ids">输入的ID字符串。</param>
        /// <returns>正确后的ID字符串。</returns>
        private string SaveId(int address, string ids)
        {
            // Writes five bytes at address through address + 4, one hex digit per byte, and
            // returns the text the box should show afterwards.
            int i = 0;

            // An empty or null entry clears all five bytes and shows "00000".
            if (string.IsNullOrEmpty(ids))
            {
                for (i = 0; i < 5; i++)
                {
                    ShareData.DataList[address + i] = 0;
                }

                return "00000";
            }

            int len = ids.Length;

            System.Text.StringBuilder strIds = new System.Text.StringBuilder();

            // Short input is padded on the right with zeros, so "1A" becomes "1A000". Input longer
            // than five characters is not padded, and only its first five characters are stored.
            if (len < 5)
            {
                strIds.Append(ids);

                for (i = len; i < 5; i++)
                {
                    strIds.Append("0");
                }

                ids = strIds.ToString();
            }

            try
            {
                for (i = 0; i < 5; i++)
                {
                    // Each character is parsed as a single hex digit, so every stored byte falls
                    // between 0 and 15; "1A000" is stored as 1, 10, 0, 0, 0.
                    ShareData.DataList[address + i] = byte.Parse(ids.Substring(i, 1), System.Globalization.NumberStyles.HexNumber);
                }
            }
            catch
            {
                // Any character that is not a hex digit, for example in pasted text that KeyPress
                // never saw, causes all five bytes to be zeroed, including any already written in
                // this loop, and the box is reset to "00000".
                for (i = 0; i < 5; i++)
                {
                    ShareData.DataList[address + i] = 0;
                }

                ids = "00000";
            }

            // The returned text keeps the case the user typed, so "ab" comes back as "ab000",
            // whereas GetId shows the same bytes in upper case.
            return ids;
        }

        /// <summary>
        /// 获取ID。
        /// </summary>
        /// <param name="address">起始地址。</param>
        /// <returns>返回的字符串。</returns>
        private string GetId(int address)
        {
            // Builds the five-character display string by reading the five bytes written by
            // SaveId, starting at address.
            System.Text.StringBuilder strIds = new System.Text.StringBuilder();

            for (int i = 0; i < 5; i++)
            {
                // Bytes above 15 cannot be shown as a single hex digit, so they display as "0";
                // the buffer itself is not changed here.
                if (ShareData.DataList[address + i] > 15)
                {
                    strIds.Append("0");
                }
                else
                {
                    // The format {0:X} gives one upper-case hex digit for 0 to 15, so bytes 1, 10,
                    // 0, 0, 0 read back as "1A000".
                    strIds.Append(string.Format("{0:X}", ShareData.DataList[address + i]));
                }
            }

            return strIds.ToString();
        }

        /// <summary>
        /// All control setup, including the first read of the buffer, happens here through
        /// LoadLanguage and then LoadConfig.
        /// </summary>
        private void FormFunction_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Sets the Cancel result before closing; setting values have already been written to
            // the buffer by the change handlers.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //超时时间。
        private void cmbTOT_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores index + 1, the inverse of the mapping in LoadConfig: index 11 is saved as 12.
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 4] =
                byte.Parse((cmbTOT.SelectedIndex + 1).ToString());
        }

        //超时预警时间。
        private void cmbTOTWarning_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The warning, squelch, 1750 Hz, VOX level and DTMF time handlers store the selected
            // index unchanged, matching the direct mapping in LoadConfig.
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 5] =
                byte.Parse(cmbTOTWarning.SelectedIndex.ToString());
        }

        //静噪等级。
        private void cmbSQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 3] =
                byte.Parse(cmbSQ.SelectedIndex.ToString());
        }

        //1750发射时间。
        private void cmbVoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 13] =
                byte.Parse(cmbVoice.SelectedIndex.ToString());
        }

        //省电。
        private void chkSave_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSave.Checked == true)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 6] = 1;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 6] = 0;
            }
        }

        //扰频激活。
        private void chkScramble_CheckedChanged(object sender, EventArgs e)
        {
            if (chkScramble.Checked == true)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 7] = 1;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 7] = 0;
            }
        }

        //声控。
        private void chkVox_CheckedChanged(object sender, EventArgs e)
        {
            // Besides storing the flag, this enables or disables the level list so it can only be
            // edited while VOX is on.
            if (chkVox.Checked == true)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 8] = 1;
                cmbVoxLevel.Enabled = true;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 8] = 0;
                cmbVoxLevel.Enabled = false;
            }
        }

        //声控等级。
        private void cmbVoxLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 9] =
                byte.Parse(cmbVoxLevel.SelectedIndex.ToString());
        }

        /// <summary>
        /// Casts MdiParent to FormMain, so the form is expected to be shown as an MDI child of that
        /// window; the argument 1 is passed as it stands.
        /// </summary>
        private void FormFunction_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((FormMain)MdiParent).CloseChild(1);
        }

        //DTMF PttId只能输入0-9、A-F。
        private void txtDtmfPttId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only the digits 0 to 9, the letters a to f and A to F, and character code 8,
            // which is Backspace; setting Handled to true discards every other key character
            // before it reaches the box.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || (e.KeyChar >= 'a' && e.KeyChar <= 'f') ||
                (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        //DTMF LocalId只能输入0-9、A-F。
        private void txtDtmfLocalId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || (e.KeyChar >= 'a' && e.KeyChar <= 'f') ||
                (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Trims the text, stores it through SaveId and then replaces the box contents with the
        /// normalised string, so the user sees the padded or reset value.
        /// </summary>
        private void txtDtmfPttId_Leave(object sender, EventArgs e)
        {
            txtDtmfPttId.Text = SaveId(ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 16,
                txtDtmfPttId.Text.Trim());
        }

        /// <summary>
        /// Same as the PttID handler, but writes the five bytes starting at offset 21.
        /// </summary>
        private void txtDtmfLocalId_Leave(object sender, EventArgs e)
        {
            txtDtmfLocalId.Text = SaveId(ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 21,
                txtDtmfLocalId.Text.Trim());
        }

        //键盘锁定。
        private void chkKeyLock_CheckedChanged(object sender, EventArgs e)
        {
            // Stores 1 or 0 at offset 11; the roger, beep and DTMF side tone handlers below do the
            // same at offsets 14, 15 and 10.
            if (chkKeyLock.Checked == true)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 11] = 1;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 11] = 0;
            }
        }

        //roger。
        private void chkRoger_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRoger.Checked == true)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] = 1;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 14] = 0;
            }
        }

        //beep。
        private void chkBeep_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBeep.Checked == true)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 15] = 1;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 15] = 0;
            }
        }

        //DTMF侧音。
        private void chkDtmfSide_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDtmfSide.Checked == true)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 10] = 1;
            }
            else
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 10] = 0;
            }
        }

        //DTMF保持时间。
        private void cmbDtmfTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShareData.DataList[ShareData.cnMainSetStartH * 256 + ShareData.cnMainSetStartL + 12] =
                byte.Parse(cmbDtmfTime.SelectedIndex.ToString());
        }
    }
}
