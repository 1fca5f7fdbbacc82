/*
 * Lets the user pick the function of the PF1 key and writes that choice straight into the shared
 * memory image ShareData.DataList, at byte 13 of the main settings block. On load, LoadLanguage
 * fills the drop-down in the current language and then calls LoadConfig, which maps the stored
 * byte to a list index. From then on, each change of selection writes the matching byte back.
 * Closing the form asks the MDI parent to close child 2.
 */
using System;
using System.Windows.Forms;

namespace Q1
{
    public partial class FormKey : Form
    {
        public FormKey()
        {
            InitializeComponent();
        }

        //载入语言文件
        public void LoadLanguage()
        {
            // The items are cleared first so that a repeat call does not append a second set. The
            // four entries must stay in this order, because LoadConfig and
            // cmbPF1_SelectedIndexChanged both tie indexes 0 to 3 to fixed byte values.
            cmbPF1.Items.Clear();

            //如果是英文
            if (ShareData.English)
            {
                this.Text = "Key Setting";
                cmbPF1.Items.Add("None");
                cmbPF1.Items.Add("Monitor");
                cmbPF1.Items.Add("Scan");
                cmbPF1.Items.Add("Scramble");
                btnCancel.Text = "&Close";
                btnHelp.Text = "&Help";
            }
            else //中文
            {
                this.Text = "键设定";
                cmbPF1.Items.Add("无");
                cmbPF1.Items.Add("监听");
                cmbPF1.Items.Add("扫描");
                cmbPF1.Items.Add("扰频器");
                btnCancel.Text = "关闭(&C)";
                btnHelp.Text = "帮助(&H)";
            }
            // LoadConfig must run after the items exist, since setting SelectedIndex on an empty
            // list throws.
            LoadConfig();
        }

        //将编程器中的配置数据显示到界面上
        private void LoadConfig()
        {
            //监听
            if (ShareData.DataList[ShareData.cnMainSetStartH * 0x100 + ShareData.cnMainSetStartL + 13] == 0x04)
            {
                // Byte values 0x04, 0x06 and 0x08 map to indexes 1, 2 and 3. The address is
                // cnMainSetStartH * 0x100 + cnMainSetStartL + 13, so the two constants form a
                // high-byte-first start offset. Setting SelectedIndex raises SelectedIndexChanged,
                // which writes the same byte back.
                cmbPF1.SelectedIndex = 1;
            }
            //扫描
            else if (ShareData.DataList[ShareData.cnMainSetStartH * 0x100 + ShareData.cnMainSetStartL + 13] == 0x06)
            {
                cmbPF1.SelectedIndex = 2;
            }
            //扰频
            else if (ShareData.DataList[ShareData.cnMainSetStartH * 0x100 + ShareData.cnMainSetStartL + 13] == 0x08)
            {
                cmbPF1.SelectedIndex = 3;
            }
            //无
            else
            {//写入对应的原始数据
                // Any other stored value, for example 0x00, is rewritten to 0xff before None is
                // shown, so the image holds 0xff for None even if the user never touches the list.
                ShareData.DataList[ShareData.cnMainSetStartH * 0x100 + ShareData.cnMainSetStartL + 13] = 0xff;
                cmbPF1.SelectedIndex = 0;
            }
        }
        //取消对话框
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel is also the form's CancelButton, so pressing Esc ends here as well.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 载入
        /// </summary>
        private void FormKey_Load(object sender, EventArgs e)
        {
            // Because LoadLanguage also loads the stored value, the list shows the image's current
            // setting each time the form opens.
            LoadLanguage();
        }

        //下拉框改变
        private void cmbPF1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //监听
            if (cmbPF1.SelectedIndex == 1)
            {
                // Indexes 1, 2 and 3 write 0x04, 0x06 and 0x08. These must match the values
                // LoadConfig checks, or a setting would not survive a reopen.
                ShareData.DataList[ShareData.cnMainSetStartH * 0x100 + ShareData.cnMainSetStartL + 13] = 0x04;
            }
            //扫描
            else if (cmbPF1.SelectedIndex == 2)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 0x100 + ShareData.cnMainSetStartL + 13] = 0x06;
            }
            //扰频
            else if (cmbPF1.SelectedIndex == 3)
            {
                ShareData.DataList[ShareData.cnMainSetStartH * 0x100 + ShareData.cnMainSetStartL + 13] = 0x08;
            }
            //无
            else
            {//对应的原始数据
                // Index 0 and any other index, including -1 when nothing is selected, store 0xff.
                ShareData.DataList[ShareData.cnMainSetStartH * 0x100 + ShareData.cnMainSetStartL + 13] = 0xff;
            }
        }

        //界面关闭时执行
        private void FormKey_FormClosed(object sender, FormClosedEventArgs e)
        {
            (this.MdiParent as FormMain).CloseChild(2);
        }
    }
}
