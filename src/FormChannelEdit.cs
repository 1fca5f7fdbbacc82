/*
 * Edits one 16-byte channel slot in the shared ShareData.DataList buffer through a form of text
 * boxes, combo boxes and check boxes. On load, LoadLanguage sets the captions, refills the option
 * combos for the current language and selects the channel. LoadConfig then decodes the slot's BCD
 * frequencies, tone codes and flag bits into the controls, and it runs again whenever the channel
 * changes or the form is activated. Edits flow the other way: leaving a frequency box or pressing
 * Enter in it runs CheckValue, the tone boxes run FormatValue, and each remaining control's change
 * handler masks its own bits into byte 12, 13 or 15 of the slot. Every writer finds the slot
 * through currentChannel, and all text follows ShareData.English, with a comma as the decimal
 * separator in English and a point otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Q1
{
    public partial class FormChannelEdit : Form
    {
        /// <summary>
        /// Index of the channel being edited, 0 to 98 when chosen from cmbChannel's 99 items. Every
        /// byte address in this form is 16 + currentChannel * 16 + n, so the default -1 gives
        /// offset 0 if nothing sets the index before loading.
        /// </summary>
        private int currentChannel = -1;
        /// <summary>
        /// Set by TextUpdate when the user types into cmbDecode or cmbEncode, and cleared after
        /// FormatValue runs, so Leave re-encodes only typed text. A single flag serves both boxes.
        /// </summary>
        private bool comboTextChange = false;

        /// <summary>
        /// Only builds the controls; nothing reads ShareData until the Load event calls
        /// LoadLanguage.
        /// </summary>
        public FormChannelEdit()
        {
            InitializeComponent();
        }

        //当前信道
        public int CurrentChannel
        {
            // Setting this only stores the index. The form shows that channel when LoadLanguage
            // runs on Load or when cmbChannel's selection changes.
            set
            {
                currentChannel = value;
            }
            get
            {
                return currentChannel;
            }
        }
        //加载语言
        public void LoadLanguage()
        {
            // Captions are rewritten for the current language each time this runs, so calling it
            // again after ShareData.English changes relabels the form and rebuilds its lists.
            if (ShareData.English)
            {
                Text = "Channel Edit";

                btnClose.Text = "&Close";
                btnHelp.Text = "&Help";

                lblChannel.Text = "Channel";
                lblRxFreq.Text = "Rx Frequency";
                lblTxFreq.Text = "Tx Frequency";
                lblDecode.Text = "CTCSS/DCS Decode";
                lblEncode.Text = "CTCSS/DCS Encode";
                lblTxPower.Text = "Tx Power";
                lblSpace.Text = "Channel Spacing";
                lblBusyLock.Text = "Busy Channel Lock-out";
                lblScrambleType.Text = "Scramble Type";

                chkScanAdd.Text = "Scan Add";
                chkLocalID.Text = "Detect LocalID";

                chkPttID.Text = "PttID";
                chk1750.Text = "1750Hz";

                gbxTxOption.Text = "Tx Option";
                chkScramble.Text = "Scramble";

            }
            else
            {
                // The Chinese words used here and in InitCombo must match the ones LoadConfig
                // looks up, because items are found by their text.
                Text = "信道编辑";

                btnClose.Text = "关闭(&C)";
                btnHelp.Text = "帮助(&H)";

                lblChannel.Text = "信道";
                lblRxFreq.Text = "接收频率";
                lblTxFreq.Text = "发射频率";
                lblDecode.Text = "CTCSS/DCS解码";
                lblEncode.Text = "CTCSS/DCS编码";
                lblTxPower.Text = "发射功率";
                lblSpace.Text = "宽/窄带";
                lblBusyLock.Text = "繁忙锁定";
                lblScrambleType.Text = "扰频组别";

                chkScanAdd.Text = "扫描添加";
                chkLocalID.Text = "检测本机ID";



                chkPttID.Text = "PttID";
                chk1750.Text = "1750Hz";

                gbxTxOption.Text = "发射选项";
                chkScramble.Text = "扰频";
            }

            //初始化下拉框             
            InitCombo(3);
            InitCombo(4);
            InitCombo(5);
            InitCombo(6);
            InitCombo(7);
            InitCombo(8);


            // The channel is selected only after the combos are refilled. A changed index fires
            // cmbChannel_SelectedIndexChanged, which stores it and calls LoadConfig, and
            // LoadConfig finds the power and spacing items with FindString on the localized words.
            // The explicit LoadConfig call that follows covers the case where the index did not
            // change and no event fired.
            cmbChannel.SelectedIndex = currentChannel;
            LoadConfig();
        }

        //初始化下拉框

        private void InitCombo(int index)
        {
            // Indexes below 3 have no combo to fill. Indexes 3 to 8 are decode, encode, power,
            // spacing, busy lock and scramble group, and 3 and 4 match the column numbers
            // FormatValue uses.
            if (index < 3)
            {
                return;
            }
            ComboBox cmb = null;
            int i = 0;

            // Chooses the target combo; its items are cleared before refilling, so repeated calls
            // do not duplicate entries.
            switch (index)
            {
                case 3:
                    cmb = this.cmbDecode;
                    break;

                case 4:
                    cmb = this.cmbEncode;
                    break;

                case 5:
                    cmb = this.cmbTxPower;
                    break;

                case 6:
                    cmb = this.cmbSpace;
                    break;
                case 7:
                    cmb = this.cmbBusyLock;
                    break;

                case 8:
                    cmb = this.cmbScrambleType;
                    break;
                default:
                    break;

            }

            //清空下拉项
            cmb.Items.Clear();

            // English mode formats with de-DE, so tones read like 67,0; Chinese mode uses zh-CN
            // and 67.0. LoadConfig and FormatValue choose the culture the same way, so the text
            // they produce matches these items.
            System.Globalization.CultureInfo uiCI = null;
            if (ShareData.English)
            {
                uiCI = new CultureInfo("de-DE");
            }
            else
            {
                uiCI = new CultureInfo("zh-CN");
            }

            switch (index)
            {
                // Decode and encode share one list. Index 0 is the no-tone entry, which
                // FormatValue compares against; it is followed by CTCSS tones in Hz with one
                // decimal from 67.0 to 254.1, then DCS codes with suffix N, then the same codes
                // with suffix I.
                case 3:
                case 4:
                    if (ShareData.English)
                    {
                        cmb.Items.Add("None");
                    }
                    else
                    {
                        cmb.Items.Add("无");
                    }

                    cmb.Items.Add((67.0).ToString("F1", uiCI));
                    cmb.Items.Add((69.3).ToString("F1", uiCI));
                    cmb.Items.Add((71.9).ToString("F1", uiCI));
                    cmb.Items.Add((74.4).ToString("F1", uiCI));
                    cmb.Items.Add((77.0).ToString("F1", uiCI));
                    cmb.Items.Add((79.7).ToString("F1", uiCI));
                    cmb.Items.Add((82.5).ToString("F1", uiCI));
                    cmb.Items.Add((85.4).ToString("F1", uiCI));
                    cmb.Items.Add((88.5).ToString("F1", uiCI));
                    cmb.Items.Add((91.5).ToString("F1", uiCI));
                    cmb.Items.Add((94.8).ToString("F1", uiCI));
                    cmb.Items.Add((97.4).ToString("F1", uiCI));
                    cmb.Items.Add((100.0).ToString("F1", uiCI));
                    cmb.Items.Add((103.5).ToString("F1", uiCI));
                    cmb.Items.Add((107.2).ToString("F1", uiCI));
                    cmb.Items.Add((110.9).ToString("F1", uiCI));
                    cmb.Items.Add((114.8).ToString("F1", uiCI));
                    cmb.Items.Add((118.8).ToString("F1", uiCI));
                    cmb.Items.Add((123.0).ToString("F1", uiCI));
                    cmb.Items.Add((127.3).ToString("F1", uiCI));
                    cmb.Items.Add((131.8).ToString("F1", uiCI));
                    cmb.Items.Add((136.5).ToString("F1", uiCI));
                    cmb.Items.Add((141.3).ToString("F1", uiCI));
                    cmb.Items.Add((146.2).ToString("F1", uiCI));
                    cmb.Items.Add((151.4).ToString("F1", uiCI));
                    cmb.Items.Add((156.7).ToString("F1", uiCI));
                    cmb.Items.Add((159.8).ToString("F1", uiCI));
                    cmb.Items.Add((162.2).ToString("F1", uiCI));
                    cmb.Items.Add((165.5).ToString("F1", uiCI));
                    cmb.Items.Add((167.9).ToString("F1", uiCI));
                    cmb.Items.Add((171.3).ToString("F1", uiCI));
                    cmb.Items.Add((173.8).ToString("F1", uiCI));
                    cmb.Items.Add((177.3).ToString("F1", uiCI));
                    cmb.Items.Add((179.9).ToString("F1", uiCI));
                    cmb.Items.Add((183.5).ToString("F1", uiCI));
                    cmb.Items.Add((186.2).ToString("F1", uiCI));
                    cmb.Items.Add((189.9).ToString("F1", uiCI));
                    cmb.Items.Add((192.8).ToString("F1", uiCI));
                    cmb.Items.Add((196.6).ToString("F1", uiCI));
                    cmb.Items.Add((199.5).ToString("F1", uiCI));
                    cmb.Items.Add((203.5).ToString("F1", uiCI));
                    cmb.Items.Add((206.5).ToString("F1", uiCI));
                    cmb.Items.Add((210.7).ToString("F1", uiCI));
                    cmb.Items.Add((218.1).ToString("F1", uiCI));
                    cmb.Items.Add((225.7).ToString("F1", uiCI));
                    cmb.Items.Add((229.1).ToString("F1", uiCI));
                    cmb.Items.Add((233.6).ToString("F1", uiCI));
                    cmb.Items.Add((241.8).ToString("F1", uiCI));
                    cmb.Items.Add((250.3).ToString("F1", uiCI));
                    cmb.Items.Add((254.1).ToString("F1", uiCI));

                    // Each DCS entry is a D, three digits from 0 to 7 and N or I, the shape that
                    // LoadConfig builds and FormatValue normalizes and parses as octal.
                    cmb.Items.Add("D017N");
                    cmb.Items.Add("D023N");
                    cmb.Items.Add("D025N");
                    cmb.Items.Add("D026N");

                    cmb.Items.Add("D031N");
                    cmb.Items.Add("D032N");
                    cmb.Items.Add("D036N");
                    cmb.Items.Add("D043N");
                    cmb.Items.Add("D047N");
                    cmb.Items.Add("D050N");
                    cmb.Items.Add("D051N");
                    cmb.Items.Add("D053N");
                    cmb.Items.Add("D054N");
                    cmb.Items.Add("D055N");
                    cmb.Items.Add("D065N");
                    cmb.Items.Add("D071N");
                    cmb.Items.Add("D072N");
                    cmb.Items.Add("D073N");
                    cmb.Items.Add("D074N");
                    cmb.Items.Add("D114N");
                    cmb.Items.Add("D115N");
                    cmb.Items.Add("D116N");
                    cmb.Items.Add("D122N");
                    cmb.Items.Add("D125N");
                    cmb.Items.Add("D131N");
                    cmb.Items.Add("D132N");
                    cmb.Items.Add("D134N");
                    cmb.Items.Add("D135N");
                    cmb.Items.Add("D143N");
                    cmb.Items.Add("D145N");
                    cmb.Items.Add("D152N");
                    cmb.Items.Add("D155N");
                    cmb.Items.Add("D156N");
                    cmb.Items.Add("D162N");
                    cmb.Items.Add("D165N");
                    cmb.Items.Add("D172N");
                    cmb.Items.Add("D174N");
                    cmb.Items.Add("D205N");
                    cmb.Items.Add("D212N");
                    cmb.Items.Add("D217N");
                    cmb.Items.Add("D223N");
                    cmb.Items.Add("D225N");
                    cmb.Items.Add("D226N");
                    cmb.Items.Add("D243N");
                    cmb.Items.Add("D244N");
                    cmb.Items.Add("D245N");
                    cmb.Items.Add("D246N");
                    cmb.Items.Add("D251N");
                    cmb.Items.Add("D252N");
                    cmb.Items.Add("D254N");
                    cmb.Items.Add("D255N");
                    cmb.Items.Add("D261N");
                    cmb.Items.Add("D263N");
                    cmb.Items.Add("D265N");
                    cmb.Items.Add("D266N");
                    cmb.Items.Add("D271N");
                    cmb.Items.Add("D274N");
                    cmb.Items.Add("D305N");
                    cmb.Items.Add("D306N");
                    cmb.Items.Add("D311N");
                    cmb.Items.Add("D315N");
                    cmb.Items.Add("D325N");
                    cmb.Items.Add("D331N");
                    cmb.Items.Add("D332N");
                    cmb.Items.Add("D343N");
                    cmb.Items.Add("D345N");
                    cmb.Items.Add("D346N");
                    cmb.Items.Add("D351N");
                    cmb.Items.Add("D356N");
                    cmb.Items.Add("D364N");
                    cmb.Items.Add("D365N");
                    cmb.Items.Add("D371N");
                    cmb.Items.Add("D411N");
                    cmb.Items.Add("D412N");
                    cmb.Items.Add("D413N");
                    cmb.Items.Add("D423N");
                    cmb.Items.Add("D425N");
                    cmb.Items.Add("D431N");
                    cmb.Items.Add("D432N");
                    cmb.Items.Add("D445N");
                    cmb.Items.Add("D446N");
                    cmb.Items.Add("D452N");
                    cmb.Items.Add("D454N");
                    cmb.Items.Add("D455N");
                    cmb.Items.Add("D462N");
                    cmb.Items.Add("D464N");
                    cmb.Items.Add("D465N");
                    cmb.Items.Add("D466N");
                    cmb.Items.Add("D503N");
                    cmb.Items.Add("D506N");
                    cmb.Items.Add("D516N");
                    cmb.Items.Add("D523N");
                    cmb.Items.Add("D526N");
                    cmb.Items.Add("D532N");
                    cmb.Items.Add("D534N");
                    cmb.Items.Add("D546N");
                    cmb.Items.Add("D565N");
                    cmb.Items.Add("D606N");
                    cmb.Items.Add("D612N");
                    cmb.Items.Add("D624N");
                    cmb.Items.Add("D627N");
                    cmb.Items.Add("D631N");
                    cmb.Items.Add("D632N");
                    cmb.Items.Add("D645N");
                    cmb.Items.Add("D654N");
                    cmb.Items.Add("D662N");
                    cmb.Items.Add("D664N");
                    cmb.Items.Add("D703N");
                    cmb.Items.Add("D712N");
                    cmb.Items.Add("D723N");
                    cmb.Items.Add("D731N");
                    cmb.Items.Add("D732N");
                    cmb.Items.Add("D734N");
                    cmb.Items.Add("D743N");
                    cmb.Items.Add("D754N");
                    cmb.Items.Add("D765N");

                    cmb.Items.Add("D017I");
                    cmb.Items.Add("D023I");
                    cmb.Items.Add("D025I");
                    cmb.Items.Add("D026I");

                    cmb.Items.Add("D031I");
                    cmb.Items.Add("D032I");
                    cmb.Items.Add("D036I");
                    cmb.Items.Add("D043I");
                    cmb.Items.Add("D047I");
                    cmb.Items.Add("D050I");
                    cmb.Items.Add("D051I");
                    cmb.Items.Add("D053I");
                    cmb.Items.Add("D054I");
                    cmb.Items.Add("D055I");
                    cmb.Items.Add("D065I");
                    cmb.Items.Add("D071I");
                    cmb.Items.Add("D072I");
                    cmb.Items.Add("D073I");
                    cmb.Items.Add("D074I");
                    cmb.Items.Add("D114I");
                    cmb.Items.Add("D115I");
                    cmb.Items.Add("D116I");
                    cmb.Items.Add("D122I");
                    cmb.Items.Add("D125I");
                    cmb.Items.Add("D131I");
                    cmb.Items.Add("D132I");
                    cmb.Items.Add("D134I");
                    cmb.Items.Add("D135I");
                    cmb.Items.Add("D143I");
                    cmb.Items.Add("D145I");
                    cmb.Items.Add("D152I");
                    cmb.Items.Add("D155I");
                    cmb.Items.Add("D156I");
                    cmb.Items.Add("D162I");
                    cmb.Items.Add("D165I");
                    cmb.Items.Add("D172I");
                    cmb.Items.Add("D174I");
                    cmb.Items.Add("D205I");
                    cmb.Items.Add("D212I");
                    cmb.Items.Add("D217I");
                    cmb.Items.Add("D223I");
                    cmb.Items.Add("D225I");
                    cmb.Items.Add("D226I");
                    cmb.Items.Add("D243I");
                    cmb.Items.Add("D244I");
                    cmb.Items.Add("D245I");
                    cmb.Items.Add("D246I");
                    cmb.Items.Add("D251I");
                    cmb.Items.Add("D252I");
                    cmb.Items.Add("D254I");
                    cmb.Items.Add("D255I");
                    cmb.Items.Add("D261I");
                    cmb.Items.Add("D263I");
                    cmb.Items.Add("D265I");
                    cmb.Items.Add("D266I");
                    cmb.Items.Add("D271I");
                    cmb.Items.Add("D274I");
                    cmb.Items.Add("D305I");
                    cmb.Items.Add("D306I");
                    cmb.Items.Add("D311I");
                    cmb.Items.Add("D315I");
                    cmb.Items.Add("D325I");
                    cmb.Items.Add("D331I");
                    cmb.Items.Add("D332I");
                    cmb.Items.Add("D343I");
                    cmb.Items.Add("D345I");
                    cmb.Items.Add("D346I");
                    cmb.Items.Add("D351I");
                    cmb.Items.Add("D356I");
                    cmb.Items.Add("D364I");
                    cmb.Items.Add("D365I");
                    cmb.Items.Add("D371I");
                    cmb.Items.Add("D411I");
                    cmb.Items.Add("D412I");
                    cmb.Items.Add("D413I");
                    cmb.Items.Add("D423I");
                    cmb.Items.Add("D425I");
                    cmb.Items.Add("D431I");
                    cmb.Items.Add("D432I");
                    cmb.Items.Add("D445I");
                    cmb.Items.Add("D446I");
                    cmb.Items.Add("D452I");
                    cmb.Items.Add("D454I");
                    cmb.Items.Add("D455I");
                    cmb.Items.Add("D462I");
                    cmb.Items.Add("D464I");
                    cmb.Items.Add("D465I");
                    cmb.Items.Add("D466I");
                    cmb.Items.Add("D503I");
                    cmb.Items.Add("D506I");
                    cmb.Items.Add("D516I");
                    cmb.Items.Add("D523I");
                    cmb.Items.Add("D526I");
                    cmb.Items.Add("D532I");
                    cmb.Items.Add("D534I");
                    cmb.Items.Add("D546I");
                    cmb.Items.Add("D565I");
                    cmb.Items.Add("D606I");
                    cmb.Items.Add("D612I");
                    cmb.Items.Add("D624I");
                    cmb.Items.Add("D627I");
                    cmb.Items.Add("D631I");
                    cmb.Items.Add("D632I");
                    cmb.Items.Add("D645I");
                    cmb.Items.Add("D654I");
                    cmb.Items.Add("D662I");
                    cmb.Items.Add("D664I");
                    cmb.Items.Add("D703I");
                    cmb.Items.Add("D712I");
                    cmb.Items.Add("D723I");
                    cmb.Items.Add("D731I");
                    cmb.Items.Add("D732I");
                    cmb.Items.Add("D734I");
                    cmb.Items.Add("D743I");
                    cmb.Items.Add("D754I");
                    cmb.Items.Add("D765I");
                    break;
                // The order matters: cmbTxPower_SelectedIndexChanged turns index 0 (Low) and 1
                // (High) directly into bit 0x20 of byte 13.
                case 5:
                    if (ShareData.English)
                    {
                        cmb.Items.Add("Low");
                        cmb.Items.Add("High");
                    }
                    else
                    {
                        cmb.Items.Add("低");
                        cmb.Items.Add("高");
                    }
                    break;

                // Index 0 is 12.5K and index 1 is 25K, mapped to bit 0x10 of byte 13 by
                // cmbSpace_SelectedIndexChanged. LoadConfig finds these items with FindString, so
                // its strings must match these texts.
                case 6:
                    if (ShareData.English)
                    {
                        cmb.Items.Add("12.5K(Narrow)");
                        cmb.Items.Add("25K(Wide)");
                    }
                    else
                    {
                        cmb.Items.Add("12.5K(窄带)");
                        cmb.Items.Add("25K(宽带)");
                    }
                    break;

                case 7:


                    // Indexes 0, 1 and 2 stand for bits 0x18 of byte 12 being 0x00, 0x08 and 0x10.
                    if (ShareData.English)
                    {
                        cmb.Items.Add("None");
                        cmb.Items.Add("Carrier");
                        cmb.Items.Add("QT/DQT");
                    }
                    else
                    {
                        cmb.Items.Add("关");
                        cmb.Items.Add("载波");
                        cmb.Items.Add("QT/DQT");
                    }
                    break;
                case 8:

                    // The groups are shown as 1 to 8 but stored as index 0 to 7 in the low three
                    // bits of byte 15.
                    for (i = 1; i <= 8; i++)
                    {
                        cmb.Items.Add(i.ToString());
                    }
                    break;


                default:
                    break;
            }

        }

        public void LoadConfig()
        {

            // Each channel owns 16 bytes of ShareData.DataList starting at 16 + currentChannel *
            // 16, so channel 0 starts at byte 16. Bytes 0 to 3 hold the Rx frequency, 4 to 7 the
            // Tx frequency, 8 and 9 the decode tone, 10 and 11 the encode tone, 12 and 13 the
            // option bits, and 15 the scramble group.
            int freq = 0;
            int i = 0;

            string str = "";
            string strTemp = "";

            ushort offset = 0;
            double dFreq = 0.00;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            System.Globalization.CultureInfo uiCI = null;
            // Same culture choice as InitCombo, so a frequency parses with a comma in English and
            // a point in Chinese, matching the separator appended below.
            if (ShareData.English)
            {
                uiCI = new CultureInfo("de-DE");
            }
            else
            {
                uiCI = new CultureInfo("zh-CN");
            }

            //根据信道求偏移

            offset = (ushort)(16 + currentChannel * 16);

            //求接收频率

            str = String.Format("{0:X}", ShareData.DataList[offset + 3]);
            // The frequency is four BCD bytes with the most significant at offset 3. Byte 3,
            // formatted as hex just above, gives the hundreds and tens of MHz, and byte 2's high
            // nibble gives the units; then come the separator and five more nibble digits.
            // Example: bytes 0x00, 0x50, 0x52 and 0x14 build 145,25000 in English, which de-DE
            // parses as 145.25.
            sb.Append(str);
            str = String.Format("{0}", ShareData.DataList[offset + 2] / 16);
            sb.Append(str);

            if (ShareData.English)
            {
                sb.Append(",");
            }
            else
            {
                sb.Append(".");
            }

            str = String.Format("{0}", ShareData.DataList[offset + 2] % 16);
            sb.Append(str);

            str = String.Format("{0}", ShareData.DataList[offset + 1] / 16);
            sb.Append(str);
            str = String.Format("{0}", ShareData.DataList[offset + 1] % 16);
            sb.Append(str);
            str = String.Format("{0}", ShareData.DataList[offset] / 16);
            sb.Append(str);
            str = String.Format("{0}", ShareData.DataList[offset] % 16);
            sb.Append(str);

            // The builder is emptied so the Tx frequency can reuse it.
            str = sb.ToString();
            sb.Remove(0, sb.Length);


            // An erased slot of 0xFF bytes produces text that starts with FF, which cannot parse
            // as a number, so the value ends as 0 and the box is left blank below.
            if (String.IsNullOrEmpty(str))
            {
                dFreq = 0.00;
            }
            else
            {
                if (!ShareData.IsNumberic(str))
                {
                    dFreq = 0.00;
                }
                else
                {
                    try
                    {
                        dFreq = double.Parse(str, uiCI);
                    }
                    catch
                    {
                        dFreq = 0.00;
                    }
                }
            }

            // Only 50 to 520 MHz is shown. Anything else, including the 0 from a failed parse,
            // leaves the Rx box empty, and the rest of this method treats that empty box as an
            // unused channel.
            if (dFreq > 520 || dFreq < 50)
            {
                this.txtRxFreq.Text = "";

            }
            else
            {
                this.txtRxFreq.Text = str;
            }

            //求发射频率

            str = String.Format("{0:X}", ShareData.DataList[offset + 7]);
            // Same BCD layout as the Rx frequency, read from bytes 4 to 7.
            sb.Append(str);
            str = String.Format("{0}", ShareData.DataList[offset + 6] / 16);
            sb.Append(str);

            if (ShareData.English)
            {
                sb.Append(",");
            }
            else
            {
                sb.Append(".");
            }

            str = String.Format("{0}", ShareData.DataList[offset + 6] % 16);
            sb.Append(str);

            str = String.Format("{0}", ShareData.DataList[offset + 5] / 16);
            sb.Append(str);
            str = String.Format("{0}", ShareData.DataList[offset + 5] % 16);
            sb.Append(str);
            str = String.Format("{0}", ShareData.DataList[offset + 4] / 16);
            sb.Append(str);
            str = String.Format("{0}", ShareData.DataList[offset + 4] % 16);
            sb.Append(str);

            str = sb.ToString();
            sb.Remove(0, sb.Length);

            if (String.IsNullOrEmpty(str))
            {
                dFreq = 0.00;
            }
            else
            {
                if (!ShareData.IsNumberic(str))
                {
                    dFreq = 0.00;
                }
                else
                {
                    try
                    {
                        dFreq = double.Parse(str, uiCI);
                    }
                    catch
                    {
                        dFreq = 0.00;
                    }
                }
            }

            // An unusable Tx frequency leaves its box blank. The box stays editable only if the
            // channel has an Rx frequency; otherwise it becomes read-only until CheckValue enables
            // the channel.
            if (dFreq > 520 || dFreq < 50)
            {
                this.txtTxFreq.Text = "";
                if (String.IsNullOrEmpty(this.txtRxFreq.Text))
                {
                    this.txtTxFreq.ReadOnly = true;
                }
                else
                {
                    this.txtTxFreq.ReadOnly = false;

                }
            }
            else
            {
                this.txtTxFreq.Text = str;
                this.txtTxFreq.ReadOnly = false;
            }

            strTemp = "";



            //求解码频率
            str = "";

            // Tone fields are decoded only for a channel that has an Rx frequency.
            if (!String.IsNullOrEmpty(this.txtRxFreq.Text))
            {
                // Both bytes at 0xFF mean no tone.
                if (ShareData.DataList[offset + 8] == 255 && ShareData.DataList[offset + 9] == 255)
                {
                    if (ShareData.English)
                    {
                        strTemp = "None";
                    }
                    else
                    {
                        strTemp = "无";
                    }


                }
                else if ((ShareData.DataList[offset + 9] & 0x20) > 0)//DCS
                {
                    sb.Append("D");
                    if ((ShareData.DataList[offset + 9] & 0x01) > 0)
                    {
                        str = String.Format("{0}", ((ShareData.DataList[offset + 8] & 0xC0) / 64) + 4);
                    }
                    else
                    {
                        str = String.Format("{0}", ((ShareData.DataList[offset + 8] & 0xC0) / 64));
                    }

                    sb.Append(str);

                    str = String.Format("{0}", ((ShareData.DataList[offset + 8] & 0x38) / 8));
                    sb.Append(str);

                    str = String.Format("{0}", ((ShareData.DataList[offset + 8] & 0x07)));
                    sb.Append(str);

                    if ((ShareData.DataList[offset + 9] & 0x80) > 0)
                    {
                        sb.Append("I");
                    }
                    else
                    {
                        sb.Append("N");

                    }

                    strTemp = sb.ToString();
                    sb.Remove(0, sb.Length);

                }
                else
                {
                    // Otherwise the tone is in tenths of a hertz, made from the low nibble of byte
                    // 9 and all of byte 8. Example: 0x03 and 0x75 give 885, shown as 88.5 (88,5 in
                    // English). Values above 2543 show as no tone.
                    freq = (ShareData.DataList[offset + 9] & 0x0F) * 256 + ShareData.DataList[offset + 8];

                    if (freq > 2543)
                    {
                        if (ShareData.English)
                        {
                            strTemp = "None";
                        }
                        else
                        {
                            strTemp = "无";
                        }


                    }
                    else
                    {

                        strTemp = String.Format(uiCI, "{0:F1}", (freq) / 10.00);
                    }
                }

                // Text is assigned rather than SelectedIndex, so a tone that is not in the list
                // still displays.
                this.cmbDecode.Text = strTemp;
                this.cmbDecode.Enabled = true;
            }
            else
            {
                // Without an Rx frequency the channel is treated as unused: the decode box is
                // disabled and all 16 bytes of the slot are overwritten with 255, erasing any tone
                // or option bytes left there.
                this.cmbDecode.Text = "";
                this.cmbDecode.Enabled = false;


                for (i = 0; i < 16; i++)
                {
                    ShareData.DataList[offset + i] = 255;
                }

            }
            strTemp = "";

            //求编码频率

            str = "";
            // The encode tone uses the same layout as the decode tone, in bytes 10 and 11.
            if (!String.IsNullOrEmpty(this.txtRxFreq.Text))
            {
                if (ShareData.DataList[offset + 10] == 255 && ShareData.DataList[offset + 11] == 255)
                {
                    if (ShareData.English)
                    {
                        strTemp = "None";
                    }
                    else
                    {
                        strTemp = "无";
                    }


                }
                else if ((ShareData.DataList[offset + 11] & 0x20) > 0)//DCS
                {
                    sb.Append("D");
                    if ((ShareData.DataList[offset + 11] & 0x01) > 0)
                    {
                        str = String.Format("{0}", ((ShareData.DataList[offset + 10] & 0xC0) / 64) + 4);
                    }
                    else
                    {
                        str = String.Format("{0}", ((ShareData.DataList[offset + 10] & 0xC0) / 64));
                    }

                    sb.Append(str);

                    str = String.Format("{0}", ((ShareData.DataList[offset + 10] & 0x38) / 8));
                    sb.Append(str);

                    str = String.Format("{0}", ((ShareData.DataList[offset + 10] & 0x07)));
                    sb.Append(str);

                    if ((ShareData.DataList[offset + 11] & 0x80) > 0)
                    {
                        sb.Append("I");
                    }
                    else
                    {
                        sb.Append("N");

                    }

                    strTemp = sb.ToString();
                    sb.Remove(0, sb.Length);

                }
                else
                {
                    freq = (ShareData.DataList[offset + 11] & 0x0F) * 256 + ShareData.DataList[offset + 10];

                    if (freq > 2543)
                    {
                        if (ShareData.English)
                        {
                            strTemp = "None";
                        }
                        else
                        {
                            strTemp = "无";
                        }


                    }
                    else
                    {

                        strTemp = String.Format(uiCI, "{0:F1}", (freq) / 10.00);
                    }
                }

                this.cmbEncode.Text = strTemp;
                this.cmbEncode.Enabled = true;

            }
            else
            {
                this.cmbEncode.Text = "";
                this.cmbEncode.Enabled = false;
            }


            //获取发射功率

            strTemp = "";

            // Option bits load only for a used channel. Assigning Checked or SelectedIndex here
            // can raise that control's change handler, which writes the control's value back into
            // its bits of the slot.
            if (!String.IsNullOrEmpty(this.txtRxFreq.Text))
            {

                // Bit 0x20 of byte 13 is Tx power, with set meaning High; the item is found by its
                // localized text.
                if ((ShareData.DataList[offset + 13] & 0x20) > 0)
                {
                    if (ShareData.English)
                    {
                        strTemp = "High";
                    }
                    else
                    {
                        strTemp = "高";
                    }
                }
                else
                {
                    if (ShareData.English)
                    {
                        strTemp = "Low";
                    }
                    else
                    {
                        strTemp = "低";
                    }
                }

                this.cmbTxPower.Enabled = true;
                this.cmbTxPower.SelectedIndex = this.cmbTxPower.FindString(strTemp);

                //信道加入扫描
                if ((ShareData.DataList[offset + 12] & 0x80) > 0)
                {
                    if (ShareData.English)
                    {
                        strTemp = "Add";
                    }
                    else
                    {
                        strTemp = "添加";
                    }

                }
                else
                {
                    if (ShareData.English)
                    {
                        strTemp = "Delete";
                    }
                    else
                    {
                        strTemp = "删除";
                    }

                }


                // Bit 0x80 of byte 12 decides the Scan Add box; the Add or Delete word built above
                // only feeds this comparison.
                this.chkScanAdd.Enabled = true;

                if (ShareData.English)
                {
                    if (strTemp == "Add")
                    {
                        this.chkScanAdd.Checked = true;
                    }
                    else
                    {
                        this.chkScanAdd.Checked = false;
                    }
                }
                else
                {
                    if (strTemp == "添加")
                    {
                        this.chkScanAdd.Checked = true;
                    }
                    else
                    {
                        this.chkScanAdd.Checked = false;
                    }
                }


                //本机识别

                this.chkLocalID.Enabled = true;
                // Byte 12 also holds chkLocalID in bit 0x02, chkPttID in bit 0x04 and chk1750 in
                // bit 0x20, each read the same way.
                if ((ShareData.DataList[offset + 12] & 0x02) > 0)
                {
                    this.chkLocalID.Checked = true;
                }
                else
                {
                    this.chkLocalID.Checked = false;
                }


                //PTTID

                this.chkPttID.Enabled = true;
                if ((ShareData.DataList[offset + 12] & 0x04) > 0)
                {
                    this.chkPttID.Checked = true;
                }
                else
                {
                    this.chkPttID.Checked = false;
                }



                //1750Hz

                this.chk1750.Enabled = true;
                if ((ShareData.DataList[offset + 12] & 0x20) > 0)
                {
                    this.chk1750.Checked = true;
                }
                else
                {
                    this.chk1750.Checked = false;
                }

                //扰频

                this.chkScramble.Enabled = true;
                // Scramble is stored inverted: when bit 0x80 of byte 13 is set the box is
                // unchecked, and chkScramble_CheckedChanged writes the bit back the same way.
                if ((ShareData.DataList[offset + 13] & 0x80) > 0)
                {
                    this.chkScramble.Checked = false;
                }
                else
                {
                    this.chkScramble.Checked = true;
                }

                //带宽

                if ((ShareData.DataList[offset + 13] & 0x10) > 0)
                {
                    if (ShareData.English)
                    {
                        strTemp = "25K(Wide)";
                    }
                    else
                    {
                        strTemp = "25K(宽带)";
                    }
                }
                else
                {
                    if (ShareData.English)
                    {
                        strTemp = "12.5K(Narrow)";
                    }
                    else
                    {
                        strTemp = "12.5K(窄带)";
                    }
                }

                // Bit 0x10 of byte 13 set means 25K wide and clear means 12.5K narrow. FindString
                // matches the start of the items InitCombo added.
                this.cmbSpace.Enabled = true;
                this.cmbSpace.SelectedIndex = this.cmbSpace.FindString(strTemp);

                //繁忙锁定
                this.cmbBusyLock.Enabled = true;
                // Bits 0x18 of byte 12: 0x08 selects Carrier, 0x10 selects QT/DQT, and 0x00 or
                // both bits set fall back to index 0.
                if ((ShareData.DataList[offset + 12] & 0x18) == 0x08)
                {
                    this.cmbBusyLock.SelectedIndex = 1;
                }
                else if ((ShareData.DataList[offset + 12] & 0x18) == 0x10)
                {
                    this.cmbBusyLock.SelectedIndex = 2;
                }
                else
                {
                    this.cmbBusyLock.SelectedIndex = 0;
                }


                //扰频组
                this.cmbScrambleType.Enabled = true;
                // The low three bits of byte 15 are the group index 0 to 7, which always lies
                // inside the eight items.
                this.cmbScrambleType.SelectedIndex = ShareData.DataList[offset + 15] & 0x07;


            }
            else
            {
                // An unused channel has its options cleared and disabled, so nothing can be edited
                // until an Rx frequency is entered.
                this.cmbTxPower.Text = "";
                this.cmbTxPower.Enabled = false;
                this.cmbTxPower.SelectedIndex = -1;

                this.chkScanAdd.Checked = false;
                this.chkScanAdd.Enabled = false;

                this.chkLocalID.Checked = false;
                this.chkLocalID.Enabled = false;

                this.chkPttID.Checked = false;
                this.chkPttID.Enabled = false;

                this.chk1750.Checked = false;
                this.chk1750.Enabled = false;

                this.chkScramble.Checked = false;
                this.chkScramble.Enabled = false;

                this.cmbSpace.Text = "";
                this.cmbSpace.SelectedIndex = -1;
                this.cmbSpace.Enabled = false;

                this.cmbBusyLock.Enabled = false;
                this.cmbBusyLock.SelectedIndex = -1;

                this.cmbScrambleType.Enabled = false;
                this.cmbScrambleType.SelectedIndex = -1;

            }

        }

        //检查频率值

        private void CheckValue(int row, int col, string content)
        {
            // row is the channel index, and col picks the field: 1 for Rx, 2 for Tx. An empty Rx
            // entry erases the whole channel through ClearRow. An empty Tx entry erases bytes 4 to
            // 7 and the encode tone bytes 10 and 11.
            if (String.IsNullOrEmpty(content))
            {
                if (col == 1)
                {
                    ClearRow(row);
                }

                if (col == 2)
                {
                    this.cmbEncode.Text = "";
                    for (int i = 4; i < 8; i++)
                    {
                        ShareData.DataList[16 + row * 16 + i] = 255;
                    }
                    ShareData.DataList[16 + row * 16 + 10] = 255;
                    ShareData.DataList[16 + row * 16 + 11] = 255;
                }

                return;
            }

            string str = "";
            string value = "";

            System.Globalization.CultureInfo uiCI = null;
            if (ShareData.English)
            {
                uiCI = new CultureInfo("de-DE");
            }
            else
            {
                uiCI = new CultureInfo("zh-CN");
            }

            //判断是否为Mhz整数

            if (content == "." || content == ",")
            {
                // A lone separator has no digits, so it is reported and replaced by
                // ShareData.RadioFreqLow before parsing.
                if (ShareData.English)
                {
                    str = "Frequency is out of range.";
                }
                else
                {
                    str = "频率超出范围！";
                }

                ShowInfo(str);
                content = String.Format(uiCI, "{0:F5}", ShareData.RadioFreqLow);
            }


            double fre = 0.00;
            int bcdByte = 0;
            int freqDigits = 0;


            // A parse failure leaves 0, which falls below the lower limit and is then reported and
            // clamped like any other out-of-range entry.
            try
            {
                fre = double.Parse(content, uiCI);
            }
            catch
            {
                fre = 0.00;
            }
            //判断是否在范围内
            if (fre > ShareData.RadioFreqHigh || fre < ShareData.RadioFreqLow)
            {
                if (ShareData.English)
                {
                    str = "Frequency is out of range.";
                }
                else
                {
                    str = "频率超出范围！";
                }

                ShowInfo(str);


                // An out-of-range value is clamped to the nearer limit instead of being rejected,
                // so the stored frequency always lies between ShareData.RadioFreqLow and
                // ShareData.RadioFreqHigh.
                if (fre > ShareData.RadioFreqHigh)
                {
                    fre = ShareData.RadioFreqHigh;
                }
                else
                {
                    fre = ShareData.RadioFreqLow;
                }
            }

            //修正值的输入格式

            content = String.Format(uiCI, "{0:F5}", fre);

            // The text is rewritten with five decimals in the current culture, so 145,25 becomes
            // 145,25000 in English and 145.25 becomes 145.25000 in Chinese.
            if (col == 1)
            {
                this.txtRxFreq.Text = content;
            }
            if (col == 2)
            {
                this.txtTxFreq.Text = content;
            }


            if (col == 1)
            {
                // An empty decode box marks a channel that had no Rx frequency, so it gets
                // defaults: no tones, High power, Scan Add and scramble on, 25K spacing, no busy
                // lock and group 1.
                if (this.cmbDecode.Text == "")
                {
                    if (ShareData.English)
                    {
                        this.cmbDecode.Text = "None";
                        this.cmbEncode.Text = "None";
                        this.cmbTxPower.SelectedIndex = 1;
                        this.chkScanAdd.Checked = true;
                        this.chkLocalID.Checked = false;
                        this.chkPttID.Checked = false;
                        this.chk1750.Checked = false;
                        this.chkScramble.Checked = true;

                        this.cmbSpace.SelectedIndex = 1;
                        this.cmbBusyLock.SelectedIndex = 0;
                        this.cmbScrambleType.SelectedIndex = 0;


                    }
                    else
                    {
                        this.cmbDecode.Text = "无";
                        this.cmbEncode.Text = "无";
                        this.cmbTxPower.SelectedIndex = 1;
                        this.chkScanAdd.Checked = true;
                        this.chkLocalID.Checked = false;
                        this.chkPttID.Checked = false;
                        this.chk1750.Checked = false;
                        this.chkScramble.Checked = true;

                        this.cmbSpace.SelectedIndex = 1;
                        this.cmbBusyLock.SelectedIndex = 0;
                        this.cmbScrambleType.SelectedIndex = 0;

                    }
                    // These bytes are written after the controls because setting the controls can
                    // fire their own handlers. The final values are 0x80 (Scan Add only) in byte
                    // 12; 0x30 in byte 13 (High power and 25K, with the scramble bit clear,
                    // meaning on); and group 0 in the low bits of byte 15.
                    ShareData.DataList[16 + row * 16 + 12] = 0x80;
                    ShareData.DataList[16 + row * 16 + 13] = 0x30;
                    ShareData.DataList[16 + row * 16 + 15] = 0xF0;



                }
                //设置接受频率
                freqDigits = (int)Math.Round(fre * 100000.00);
                // Each pair of decimal digits is read again as hex to form a BCD byte. Example:
                // 145.25 MHz gives freqDigits = 14525000, so bytes 0..3 become 0x00, 0x50, 0x52,
                // 0x14. Byte 3 holds only two digits, so 1000 MHz or more would lose its leading
                // digit.
                value = String.Format("{0}", freqDigits % 100);
                bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[16 + row * 16] = (byte)bcdByte;

                value = String.Format("{0}", ((freqDigits / 100) % 100));
                bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[16 + row * 16 + 1] = (byte)bcdByte;

                value = String.Format("{0}", ((freqDigits / 10000) % 100));
                bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[16 + row * 16 + 2] = (byte)bcdByte;

                value = String.Format("{0}", ((freqDigits / 1000000) % 100));
                bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[16 + row * 16 + 3] = (byte)bcdByte;

                //不可编辑下发射频率跟随接收频率

                if (this.txtTxFreq.Text == "")
                {
                    // When no Tx frequency is set, ChangeState(true) enables the options, and the
                    // Tx frequency copies the Rx frequency, both its text and its BCD bytes 4 to
                    // 7.
                    ChangeState(true);
                    this.txtTxFreq.Text = content;

                    value = String.Format("{0}", (freqDigits % 100));
                    bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                    ShareData.DataList[16 + row * 16 + 4] = (byte)bcdByte;

                    value = String.Format("{0}", ((freqDigits / 100) % 100));
                    bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                    ShareData.DataList[16 + row * 16 + 5] = (byte)bcdByte;

                    value = String.Format("{0}", ((freqDigits / 10000) % 100));
                    bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                    ShareData.DataList[16 + row * 16 + 6] = (byte)bcdByte;

                    value = String.Format("{0}", ((freqDigits / 1000000) % 100));
                    bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                    ShareData.DataList[16 + row * 16 + 7] = (byte)bcdByte;
                }

            }

            // A Tx frequency needs an encode tone shown, so an empty encode box is set to the
            // no-tone word.
            if (col == 2)
            {
                //不为空
                if (this.cmbEncode.Text == "")
                {
                    if (ShareData.English)
                    {
                        this.cmbEncode.Text = "None";
                    }
                    else
                    {
                        this.cmbEncode.Text = "无";
                    }
                }

                // Bytes 4 to 7 take the same BCD encoding as the Rx frequency, computed from the
                // clamped value.
                freqDigits = (int)Math.Round(fre * 100000.00);
                //设置发射频率
                value = String.Format("{0}", freqDigits % 100);
                bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[16 + row * 16 + 4] = (byte)bcdByte;

                value = String.Format("{0}", ((freqDigits / 100) % 100));
                bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[16 + row * 16 + 5] = (byte)bcdByte;

                value = String.Format("{0}", ((freqDigits / 10000) % 100));
                bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[16 + row * 16 + 6] = (byte)bcdByte;

                value = String.Format("{0}", ((freqDigits / 1000000) % 100));
                bcdByte = int.Parse(value, System.Globalization.NumberStyles.HexNumber);
                ShareData.DataList[16 + row * 16 + 7] = (byte)bcdByte;

            }


        }



        //清空某一行
        private void ClearRow(int row)
        {
            //清空输入框及各个状态值
            this.txtTxFreq.Text = "";
            // Texts and check boxes are cleared first. Any change handlers this raises may write
            // into the slot, and the loop below then overwrites every byte of it.
            this.cmbDecode.Text = "";
            this.cmbEncode.Text = "";
            this.cmbTxPower.Text = "";
            this.cmbSpace.Text = "";
            this.cmbBusyLock.Text = "";
            this.cmbScrambleType.Text = "";

            this.chkScanAdd.Checked = false;
            this.chkLocalID.Checked = false;
            this.chkPttID.Checked = false;
            this.chk1750.Checked = false;
            this.chkScramble.Checked = false;

            //清空内存值

            for (int i = 0; i < 16; i++)
            {
                // All 16 bytes become 0xFF, the erased state that LoadConfig reads back as an
                // unused channel with no tones.
                ShareData.DataList[16 + row * 16 + i] = 0xFF;
            }

            //设置为不可编辑
            ChangeState(false);

        }


        //格式化

        private void FormatValue(string strValue, int col)
        {
            // col 3 is decode (bytes 8 and 9) and col 4 is encode (bytes 10 and 11); any other
            // value does nothing.
            if (col != 3 && col != 4)
            {
                return;
            }

            // Empty text is treated as the no-tone word, which then matches item 0 and stores 0xFF
            // in both bytes.
            if (String.IsNullOrEmpty(strValue))
            {
                if (ShareData.English)
                {
                    strValue = "None";
                }
                else
                {
                    strValue = "无";
                }
            }

            string str1 = "";
            string str2 = "";


            int dcs = 0;
            int freq = 0;
            int ctcss = 0;
            byte data = 0;
            double dFreq = 0.00;

            //格式化
            System.Text.StringBuilder sb = new StringBuilder();

            System.Globalization.CultureInfo uiCI = null;
            if (ShareData.English)
            {
                uiCI = new CultureInfo("de-DE");
            }
            else
            {
                uiCI = new CultureInfo("zh-CN");
            }

            ///编解码频率下拉框
            ComboBox cmbFreq = null;

            if (col == 3)
            {
                cmbFreq = this.cmbDecode;
            }

            if (col == 4)
            {
                cmbFreq = this.cmbEncode;
            }



            // Both sides are uppercased, so typed text in any case compares against item 0 and is
            // parsed the same way.
            str1 = strValue.ToUpper();

            if (str1 != cmbFreq.Items[0].ToString().ToUpper())
            {
                // Text that starts with D is a DCS code and is normalized to a D, three digits
                // from 0 to 7, and N or I.
                if (str1.Substring(0, 1) == "D")//DCS
                {
                    sb.Append("D");
                    for (int i = 1; i <= 4; i++)
                    {
                        if (i > (str1.Length - 1))
                        {
                            if (i == 4)
                            {
                                sb.Append("N");
                            }
                            else
                            {
                                sb.Append("0");
                            }
                        }
                        else if (i == 4)
                        {
                            if (str1.Substring(i, 1) == "I")
                            {
                                sb.Append("I");
                            }
                            else
                            {
                                sb.Append("N");
                            }
                        }
                        else if (str1.Substring(i, 1)[0] > '7')
                        {
                            sb.Append("7");
                        }
                        else if (str1.Substring(i, 1)[0] < '0')
                        {
                            sb.Append("0");
                        }
                        else
                        {
                            sb.Append(str1.Substring(i, 1));
                        }
                    }

                    // The normalized code is written back to the box before encoding, so the box
                    // shows exactly what is stored.
                    str2 = sb.ToString();

                    if (col == 3)
                    {
                        this.cmbDecode.Text = str2;
                    }

                    if (col == 4)
                    {
                        this.cmbEncode.Text = str2;
                    }

                    str2 = str2.Substring(1, 3);
                    // The three digits are read as octal: 765 becomes 7*64 + 6*8 + 5 = 501
                    // (0x1F5). Its ninth bit goes to bit 0 of the second byte, with 0x20 marking
                    // DCS, and its low eight bits go to the first byte. D765N therefore gives 0xF5
                    // and 0x21, which LoadConfig decodes back to the same code.
                    dcs = int.Parse(str2);

                    //计算频率
                    freq = (dcs / 100) * 64 + (dcs % 100) / 10 * 8 + (dcs % 10);

                    //变换为二进制
                    dcs = (freq & 0x0F00) / 256;
                    freq = freq & 0x00FF;

                    dcs = dcs | 0x20;

                    data = (byte)freq;


                    //判断是否反向
                    if (sb.ToString().Substring(4, 1) == "I")
                    {
                        // 0x80 marks inverted polarity, taken from the suffix shown in the box.
                        dcs = dcs | 0x80;
                    }
                }
                else
                {
                    //T

                    try
                    {
                        // Any other text is a CTCSS tone, parsed in the current culture.
                        dFreq = double.Parse(str1, uiCI);
                    }
                    catch
                    {
                        dFreq = 0.00;
                    }

                    // Zero, negative or unparsable input becomes 67.0, written in the culture's
                    // format.
                    if (dFreq <= 0)
                    {
                        if (ShareData.English)
                        {
                            cmbFreq.Text = "67,0";
                            str1 = "67,0";
                        }
                        else
                        {
                            cmbFreq.Text = "67.0";
                            str1 = "67.0";
                        }

                    }
                    else
                    {
                        // Tones are clamped to 67.0 to 254.1 Hz and truncated, not rounded, to
                        // tenths: 88.56 gives 885 and shows as 88.5.
                        if (dFreq < 67)
                        {
                            dFreq = 67.00;
                        }
                        else if (dFreq > 254.1)
                        {
                            dFreq = 254.1;
                        }


                        ctcss = (int)(dFreq * 10);
                        dFreq = ctcss / 10.00;

                        str2 = String.Format(uiCI, "{0:F1}", dFreq);
                        cmbFreq.Text = str2;
                        str1 = str2;

                    }

                    // Re-parsing the displayed text keeps the stored value equal to what the box
                    // shows.
                    ctcss = (int)(double.Parse(str1, uiCI) * 10);

                    //计算余数
                    dcs = ctcss & 0x0F00;
                    // The tenths value splits into a high part and a low byte. For example, 885 is
                    // 0x375, giving 3 for the second byte and 0x75 for the first; bit 0x20 stays
                    // clear, which LoadConfig reads as CTCSS.
                    dcs = ctcss / 256;
                    ctcss = ctcss & 0x00FF;

                    data = (byte)ctcss;
                }

            }
            else
            {
                // The no-tone choice stores 0xFF in both bytes, which LoadConfig shows as none.
                data = 0XFF;
                dcs = 0xFF;
            }

            // The bytes are addressed through currentChannel, so the tone lands in the channel
            // currently being edited.
            if (col == 3)
            {
                ShareData.DataList[16 + currentChannel * 16 + 8] = data;
                ShareData.DataList[16 + currentChannel * 16 + 9] = (byte)dcs;
            }
            else
            {
                ShareData.DataList[16 + currentChannel * 16 + 10] = data;
                ShareData.DataList[16 + currentChannel * 16 + 11] = (byte)dcs;
            }

        }


        private void ChangeState(bool enabled)
        {
            // Enables or disables all of the channel's options together. The Rx box is not
            // touched, so a new Rx frequency can always be entered.
            this.txtTxFreq.ReadOnly = !enabled;
            this.cmbDecode.Enabled = enabled;
            this.cmbEncode.Enabled = enabled;
            this.cmbTxPower.Enabled = enabled;
            this.cmbSpace.Enabled = enabled;
            this.cmbBusyLock.Enabled = enabled;
            this.cmbScrambleType.Enabled = enabled;
            this.chkScanAdd.Enabled = enabled;
            this.chkLocalID.Enabled = enabled;
            this.chkPttID.Enabled = enabled;
            this.chk1750.Enabled = enabled;
            this.chkScramble.Enabled = enabled;
        }

        internal static void ShowInfo(string info)
        {
            // Shows an information box titled in the current language; it is static, so it needs
            // no instance.
            if (ShareData.English)
            {
                MessageBox.Show(info, "System prompts", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(info, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        //加载

        private void FormChannelEdit_Load(object sender, EventArgs e)
        {
            // Load runs the full setup: captions, combo lists, channel selection and slot
            // decoding.
            this.LoadLanguage();
        }

        /// <summary>
        /// Tells the MDI parent, cast to FormMain, that child 3 closed; MdiParent must be a
        /// FormMain or the cast throws.
        /// </summary>
        private void FormChannelEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((FormMain)this.MdiParent).CloseChild(3);
        }


        //关闭

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Edits are written into ShareData.DataList as they happen, so closing only sets
            // Cancel and applies nothing further.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handlers that write bytes read currentChannel, so it is updated before LoadConfig
            // refills every control from the new slot.
            this.currentChannel = cmbChannel.SelectedIndex;

            LoadConfig();

        }



        private void txtRxFreq_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace (0x08) and both separators reach the box; other typed
            // characters are dropped. Either separator is accepted, and CheckValue's culture
            // decides how it parses.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 0x08 || e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtTxFreq_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 0x08 || e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtRxFreq_Leave(object sender, EventArgs e)
        {
            // Leaving the box validates and stores the Rx frequency, so tabbing away is enough to
            // commit it.
            CheckValue(currentChannel, 1, this.txtRxFreq.Text.Trim());
        }

        private void txtTxFreq_Leave(object sender, EventArgs e)
        {
            CheckValue(currentChannel, 2, this.txtTxFreq.Text.Trim());
        }

        private void txtRxFreq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter commits without leaving. The later Leave runs CheckValue again on the
                // reformatted text and reaches the same bytes.
                CheckValue(currentChannel, 1, this.txtRxFreq.Text.Trim());
            }
        }

        private void txtTxFreq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Same as for Rx: Enter commits the Tx frequency into bytes 4 to 7 without leaving
                // the box.
                CheckValue(currentChannel, 2, this.txtTxFreq.Text.Trim());
            }
        }

        private void cmbDecode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a list item encodes it at once and clears the typing flag, so Leave does
            // not encode it again.
            FormatValue(cmbDecode.Text, 3);
            comboTextChange = false;

        }

        private void cmbDecode_TextUpdate(object sender, EventArgs e)
        {
            // Only marks that text was typed; encoding waits for Enter or Leave.
            comboTextChange = true;
        }

        private void cmbEncode_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatValue(cmbEncode.Text, 4);
            comboTextChange = false;
        }

        private void cmbEncode_TextUpdate(object sender, EventArgs e)
        {
            comboTextChange = true;
        }

        // 发射功率
        private void cmbTxPower_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte data = new byte();
            int temp = 0;
            // Bit 0x20 of byte 13 is cleared and then set from the index: Low (0) leaves it clear
            // and High (1) sets it, with the other bits kept.
            data = ShareData.DataList[16 + currentChannel * 16 + 13];
            data = (byte)(data & 0xDF);

            temp = cmbTxPower.SelectedIndex * 0x20;

            ShareData.DataList[16 + currentChannel * 16 + 13] = (byte)(data | temp);

        }


        //信道间隔
        private void cmbSpace_SelectedIndexChanged(object sender, EventArgs e)
        {

            byte data = new byte();
            int temp = 0;
            // Bit 0x10 of byte 13: 12.5K (0) clears it and 25K (1) sets it, with the other bits
            // kept.
            data = ShareData.DataList[16 + currentChannel * 16 + 13];
            data = (byte)(data & 0xEF);

            temp = cmbSpace.SelectedIndex * 0x10;

            ShareData.DataList[16 + currentChannel * 16 + 13] = (byte)(data | temp);
        }


        //发射锁定
        private void cmbBusyLock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mask 0xE7 clears bits 0x18 of byte 12. Index 1 then sets 0x08 and any other non-zero
            // index sets 0x10, the values LoadConfig maps back to these items.
            if (cmbBusyLock.SelectedIndex == 0)
            {
                ShareData.DataList[16 + currentChannel * 16 + 12] =
                   (byte)(ShareData.DataList[16 + currentChannel * 16 + 12] & 0xE7);
            }
            else if (cmbBusyLock.SelectedIndex == 1)
            {
                ShareData.DataList[16 + currentChannel * 16 + 12] =
                    (byte)(ShareData.DataList[16 + currentChannel * 16 + 12] & 0xE7);

                ShareData.DataList[16 + currentChannel * 16 + 12] =
                    (byte)(ShareData.DataList[16 + currentChannel * 16 + 12] | 0x08);
            }
            else
            {
                ShareData.DataList[16 + currentChannel * 16 + 12] =
                       (byte)(ShareData.DataList[16 + currentChannel * 16 + 12] & 0xE7);

                ShareData.DataList[16 + currentChannel * 16 + 12] =
                    (byte)(ShareData.DataList[16 + currentChannel * 16 + 12] | 0x10);
            }
        }


        //扰频
        private void cmbScrambleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mask 0xF8 clears the low three bits, then the index 0 to 7 is ORed in, leaving bits
            // 3 to 7 of byte 15 unchanged.
            ShareData.DataList[16 + currentChannel * 16 + 15] =
                 (byte)(ShareData.DataList[16 + currentChannel * 16 + 15] & 0xF8);

            ShareData.DataList[16 + currentChannel * 16 + 15] =
                (byte)(ShareData.DataList[16 + currentChannel * 16 + 15] | cmbScrambleType.SelectedIndex);

        }

        //扫描添加
        private void chkScanAdd_CheckedChanged(object sender, EventArgs e)
        {
            byte data = new byte();
            int temp = 0;
            // Bit 0x80 of byte 12 follows the box, and the other seven bits are kept.
            data = ShareData.DataList[16 + currentChannel * 16 + 12];
            data = (byte)(data & 0x7F);
            temp = this.chkScanAdd.Checked ? 0x80 : 0;
            ShareData.DataList[16 + currentChannel * 16 + 12] = (byte)(data | temp);
        }

        private void cmbDecode_Leave(object sender, EventArgs e)
        {
            // Encodes only if text was typed since the last encoding, so a box the user did not
            // type into keeps its bytes.
            if (comboTextChange)
            {
                FormatValue(cmbDecode.Text, 3);
                comboTextChange = false;
            }
        }

        private void cmbEncode_Leave(object sender, EventArgs e)
        {
            if (comboTextChange)
            {
                FormatValue(cmbEncode.Text, 4);
                comboTextChange = false;
            }
        }

        private void cmbDecode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 0x08 || e.KeyChar == '.'
                || e.KeyChar == 'D' || e.KeyChar == 'd' || e.KeyChar == 'N' || e.KeyChar == 'n'
                || e.KeyChar == 'I' || e.KeyChar == 'i' || e.KeyChar == ',')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void cmbEncode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 0x08 || e.KeyChar == '.'
                || e.KeyChar == 'D' || e.KeyChar == 'd' || e.KeyChar == 'N' || e.KeyChar == 'n'
                || e.KeyChar == 'I' || e.KeyChar == 'i' || e.KeyChar == ',')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void cmbDecode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter encodes the typed text immediately and clears the flag so the following
                // Leave skips it.
                FormatValue(cmbDecode.Text, 3);
                comboTextChange = false;
            }
        }

        private void cmbEncode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Same as for decode, writing bytes 10 and 11.
                FormatValue(cmbEncode.Text, 4);
                comboTextChange = false;
            }
        }

        /// <summary>
        /// Re-reading on activation shows any change made to ShareData.DataList while another
        /// window was active.
        /// </summary>
        private void FormChannelEdit_Activated(object sender, EventArgs e)
        {
            //激活时重新加载
            LoadConfig();
        }

        //本地识别

        private void chkLocalID_CheckedChanged(object sender, EventArgs e)
        {
            byte data = new byte();
            int temp = 0;
            // Bit 0x02 of byte 12 follows the box, and the other bits are kept.
            data = ShareData.DataList[16 + currentChannel * 16 + 12];
            data = (byte)(data & 0xFD);
            temp = this.chkLocalID.Checked ? 0x02 : 0;
            ShareData.DataList[16 + currentChannel * 16 + 12] = (byte)(data | temp);


        }

        //PttID
        private void chkPttID_CheckedChanged(object sender, EventArgs e)
        {
            byte data = new byte();
            int temp = 0;
            // Bit 0x04 of byte 12 follows the box. chkPttID and chk1750 exclude each other:
            // checking this one unchecks chk1750 and clears its bit 0x20.
            data = ShareData.DataList[16 + currentChannel * 16 + 12];
            data = (byte)(data & 0xFB);
            temp = this.chkPttID.Checked ? 0x04 : 0;
            ShareData.DataList[16 + currentChannel * 16 + 12] = (byte)(data | temp);


            // Unchecking chk1750 raises its handler, which clears bit 0x20 and leaves chkPttID
            // alone because that handler acts only when checked. The explicit clear after it gives
            // the same result either way.
            if (this.chkPttID.Checked)
            {
                this.chk1750.Checked = false;
                data = ShareData.DataList[16 + currentChannel * 16 + 12];
                data = (byte)(data & 0xDF);
                ShareData.DataList[16 + currentChannel * 16 + 12] = data;
            }
        }

        //1750Hz
        private void chk1750_CheckedChanged(object sender, EventArgs e)
        {
            byte data = new byte();
            int temp = 0;
            // Bit 0x20 of byte 12, the mirror of chkPttID: checking it unchecks chkPttID and
            // clears bit 0x04.
            data = ShareData.DataList[16 + currentChannel * 16 + 12];
            data = (byte)(data & 0xDF);
            temp = this.chk1750.Checked ? 0x20 : 0;
            ShareData.DataList[16 + currentChannel * 16 + 12] = (byte)(data | temp);

            if (this.chk1750.Checked)
            {
                this.chkPttID.Checked = false;
                data = ShareData.DataList[16 + currentChannel * 16 + 12];
                data = (byte)(data & 0xFB);
                ShareData.DataList[16 + currentChannel * 16 + 12] = data;
            }
        }

        //扰频
        private void chkScramble_CheckedChanged(object sender, EventArgs e)
        {
            byte data = new byte();
            int temp = 0;
            // Stored inverted: a checked box clears bit 0x80 of byte 13 and an unchecked box sets
            // it, matching how LoadConfig reads it.
            data = ShareData.DataList[16 + currentChannel * 16 + 13];
            data = (byte)(data & 0x7F);
            temp = this.chkScramble.Checked ? 0x00 : 0x80;
            ShareData.DataList[16 + currentChannel * 16 + 13] = (byte)(data | temp);
        }


    }
}
