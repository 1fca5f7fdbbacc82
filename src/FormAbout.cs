/*
 * Shows the about dialog and, when it loads, replaces the designer's captions with English or
 * Chinese text chosen by ShareData.English. The OK button only closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Q1
{
    /// <summary>
    /// 版本信息界面
    /// </summary>
    public partial class FormAbout : Form
    {
        //构造器
        public FormAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 载入语言
        /// </summary>
        private void LoadLanguage()
        {
            // Every caption is rewritten on each load, so the designer's text shows only until the
            // Load event runs. The information label sits at x=26 for the English text and at x=77
            // for the Chinese text.
            if (ShareData.English)
            {
                this.Text = "About WELVELIA-256";
                this.lblVersion.Text = "Version 1.1.1";
                this.lblInformation.Location = new Point(26, 86);
                this.lblInformation.Text = "WELVELIA-256 program software is used for WELVELIA-256";
                this.lblCopyright.Text = "Warning:Copyright 2016-2017";
                this.btnOk.Text = "OK";
            }
            else
            {
                this.Text = "关于 WELVELIA-256";
                this.lblVersion.Text = "版本 1.1.1";
                this.lblInformation.Location = new Point(77, 86);
                this.lblInformation.Text = "WELVELIA-256编程软件用于 WELVELIA-256机型";
                this.lblCopyright.Text = "警告:版权所有 2016-2017";
                this.btnOk.Text = "确定";
            }
        }

        //点击退出
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //载入界面时执行
        private void FormAbout_Load(object sender, EventArgs e)
        {
            // Load is the only caller, so the language is fixed for as long as the dialog is open.
            LoadLanguage();
        }
    }
}
