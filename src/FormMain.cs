/*
 * Hosts the editors as MDI children of one main window and carries out the file, language,
 * serial-port and radio read/write commands from its menus. They all work on the shared image and
 * settings in ShareData. Loading a file or finishing a read refreshes whichever editors are open
 * through LoadChildren, and a language change is pushed to each open editor. A read or write runs
 * a ProgramThread on a background thread whose events come back to the UI thread, and a failure or
 * success message clears programThread so another run can start. On load, settings are read before
 * the menus are labelled, then the init image is loaded.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Q1
{
    /// <summary>
    /// 主界面：MDI容器
    /// </summary>
    public partial class FormMain : Form
    {
        // Each editor is open at most once; CloseChild forgets the one that closed.
        private FormFunction formFunction = null;
        private FormKey formKey = null;
        private FormChannelEdit formChannelEdit = null;

        /// <summary>
        /// The run in progress, null when the port is free. A new ProgramThread serves each run.
        /// </summary>
        private ProgramThread programThread = null;
        /// <summary>
        /// Which direction the current run goes, kept so ShowProgramInfo knows whether a finished
        /// run brought new data in.
        /// </summary>
        private bool programRead = false;

        /// <summary>
        /// Only builds the controls; settings, language and data are loaded later in FormMain_Load.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
        }

        //载入语言
        public void LoadLanguage()
        {
            // ShareData.English picks the label set; the Chinese labels keep the same access
            // letters in the (&X) form, so keyboard access matches in both languages.
            if (ShareData.English)
            {
                mnuFile.Text = "&File";
                mnuNew.Text = "&New";
                mnuOpen.Text = "&Open...";
                mnuSave.Text = "&Save...";
                mnuExit.Text = "E&xit";
                mnuEdit.Text = "&Edit";
                mnuChannel.Text = "&Channel Edit";
                mnuFunction.Text = "&Function Setup";
                mnuKey.Text = "&Key Setting";
                mnuProgram.Text = "&Program";
                mnuRead.Text = "&Read";
                mnuWrite.Text = "&Write";
                mnuSetting.Text = "&Setting";
                mnuHelp.Text = "&Help";
                mnuAbout.Text = "&About...";
            }
            else
            {
                mnuFile.Text = "文件(&F)";
                mnuNew.Text = "新建(&N)";
                mnuOpen.Text = "打开(&O)...";
                mnuSave.Text = "保存(&S)...";
                mnuExit.Text = "退出(&X)";
                mnuEdit.Text = "编辑(&E)";
                mnuChannel.Text = "信道编辑(&C)";
                mnuFunction.Text = "功能设定(&F)";
                mnuKey.Text = "键设定(&K)";
                mnuProgram.Text = "编程(&P)";
                mnuRead.Text = "读取(&R)";
                mnuWrite.Text = "写入(&W)";
                mnuSetting.Text = "设置(&S)";
                mnuHelp.Text = "帮助(&H)";
                mnuAbout.Text = "关于(&A)...";
            }
            // Both items are set, so exactly one language entry is checked.
            mnuEnglish.Checked = ShareData.English;
            mnuChinese.Checked = !ShareData.English;
        }

        /// <summary>
        /// 子窗口关闭：1 功能设定，2 键设定，3 信道编辑
        /// </summary>
        public void CloseChild(int child)
        {
            // Unknown codes fall through and change nothing.
            switch (child)
            {
                case 1:
                    formFunction = null;
                    break;
                case 2:
                    formKey = null;
                    break;
                case 3:
                    formChannelEdit = null;
                    break;
                default:
                    break;
            }
        }

        //打开的编辑窗口显示当前数据
        private void LoadChildren()
        {
            // Only editors that are open are refreshed; the channel editor reloads its config,
            // while the function and key forms redisplay through LoadLanguage.
            if (formChannelEdit != null)
            {
                formChannelEdit.LoadConfig();
            }
            if (formFunction != null)
            {
                formFunction.LoadLanguage();
            }
            if (formKey != null)
            {
                formKey.LoadLanguage();
            }
        }

        //读取初始化文件
        private void LoadInitFile()
        {
            string errorInfo = "";
            // LoadChildren runs only on success, so a failed read leaves the open editors as they
            // were; ShareData.FileName is not changed here either way.
            if (ShareData.ReadInitFile(ShareData.GetInitPath(), out errorInfo))
            {
                LoadChildren();
            }
            else
            {
                FormChannelEdit.ShowInfo(errorInfo);
            }
        }

        /// <summary>
        /// 读取数据文件：成功后打开的编辑窗口显示新数据
        /// </summary>
        public void OpenFile(string fileName)
        {
            string errorInfo = "";
            // FileName is set only after a successful read, so a failed open keeps the previous
            // name for the Save dialog.
            if (ShareData.ReadFile(fileName, out errorInfo))
            {
                ShareData.FileName = fileName;
                LoadChildren();
            }
            else
            {
                FormChannelEdit.ShowInfo(errorInfo);
            }
        }

        //读取参数文件：缺失或不可读时保留默认值
        private void LoadSetting()
        {
            // Any exception, such as a missing file, is swallowed so the defaults already in
            // ShareData stand.
            try
            {
                foreach (string line in File.ReadAllLines(ShareData.GetIniPath()))
                {
                    // Split at the first '=' only: "Port=COM3" gives "Port" and "COM3", and a
                    // value that itself holds '=' stays whole; a line without '=' gives one part
                    // and is skipped.
                    string[] pair = line.Split(new char[] { '=' }, 2);
                    bool english = true;
                    if (pair.Length < 2)
                    {
                        continue;
                    }
                    // Keys are compared case-sensitively and unknown keys are ignored.
                    if (pair[0] == "Port")
                    {
                        ShareData.CommPort = pair[1];
                    }
                    else if (pair[0] == "English" && bool.TryParse(pair[1], out english))
                    {
                        // TryParse ignores case, so it reads the "True" or "False" that
                        // SaveSetting writes; an unparsable value leaves the setting as it was.
                        ShareData.English = english;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //保存参数文件
        private void SaveSetting()
        {
            try
            {
                // The whole file is rewritten with both keys each time; on error the message is
                // shown, but the value already changed in ShareData stays.
                File.WriteAllLines(ShareData.GetIniPath(),
                    new string[] { "Port=" + ShareData.CommPort, "English=" + ShareData.English });
            }
            catch (Exception error)
            {
                FormChannelEdit.ShowInfo(error.Message);
            }
        }

        //切换语言
        private void SetLanguage(bool english)
        {
            // Set first because LoadLanguage and each editor's LoadLanguage read it.
            ShareData.English = english;
            SaveSetting();
            LoadLanguage();
            if (formChannelEdit != null)
            {
                formChannelEdit.LoadLanguage();
            }
            if (formFunction != null)
            {
                formFunction.LoadLanguage();
            }
            if (formKey != null)
            {
                formKey.LoadLanguage();
            }
        }

        //输入对讲机密码，取消时返回null
        private string AskPassword()
        {
            // The using block disposes the dialog and the controls added to it once ShowDialog
            // returns.
            using (Form frmPassword = new Form())
            {
                TextBox txtPassword = new TextBox();
                Button btnOk = new Button();
                Button btnCancel = new Button();
                frmPassword.Text = ShareData.English ? "Radio Password" : "对讲机密码";
                frmPassword.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmPassword.StartPosition = FormStartPosition.CenterParent;
                frmPassword.MinimizeBox = false;
                frmPassword.MaximizeBox = false;
                frmPassword.ShowInTaskbar = false;
                frmPassword.ClientSize = new Size(250, 80);
                txtPassword.SetBounds(12, 12, 226, 21);
                txtPassword.PasswordChar = '*';
                btnOk.SetBounds(82, 45, 75, 23);
                btnOk.Text = ShareData.English ? "OK" : "确定";
                btnOk.DialogResult = DialogResult.OK;
                btnCancel.SetBounds(163, 45, 75, 23);
                btnCancel.Text = ShareData.English ? "Cancel" : "取消";
                btnCancel.DialogResult = DialogResult.Cancel;
                frmPassword.Controls.AddRange(new Control[] { txtPassword, btnOk, btnCancel });
                frmPassword.AcceptButton = btnOk;
                frmPassword.CancelButton = btnCancel;
                // AcceptButton makes Enter press OK and CancelButton makes Esc cancel; OK returns
                // the typed text, which may be empty, while Cancel, Esc or closing the box returns
                // null.
                return (frmPassword.ShowDialog(this) == DialogResult.OK) ? txtPassword.Text : null;
            }
        }

        //启动读写线程
        private void StartProgram(bool read)
        {
            // Only one run at a time: while programThread is set, a second Read or Write does
            // nothing.
            if (programThread != null)
            {
                return;
            }
            string password = AskPassword();
            // Cancelling the password leaves every field untouched, so no run starts.
            if (password == null)
            {
                return;
            }
            programRead = read;
            programThread = new ProgramThread(this, password);
            // Handlers are attached before the thread starts, so no event from the run is missed.
            programThread.OnInfoEvent += new ProgramThread.InfoEventHandler(programThread_OnInfoEvent);
            programThread.OnProgressEvent += new ProgramThread.ProgressEventHandler(programThread_OnProgressEvent);
            // Progress counts bytes, so the bar is full at 0x800 (2048) bytes for a read and 0x700
            // (1792) for a write.
            pgbProgram.Maximum = read ? 0x800 : 0x700;
            pgbProgram.Value = 0;
            Thread thread = new Thread(read ? new ThreadStart(programThread.ProgramReadThread)
                : new ThreadStart(programThread.ProgramWriteThread));
            // A background thread does not keep the process alive once the main window closes.
            thread.IsBackground = true;
            thread.Start();
        }

        //编程进度
        private void programThread_OnProgressEvent(object sender, ProgressEventArgs e)
        {
            // BeginInvoke runs the update on the UI thread without making the worker wait for it.
            BeginInvoke(new MethodInvoker(delegate { pgbProgram.Value = e.Progress; }));
        }

        //编程信息：工作线程等待处理结果，所以用Invoke
        private void programThread_OnInfoEvent(object sender, InfoEventArgs e)
        {
            Invoke(new MethodInvoker(delegate { ShowProgramInfo((ProgramThread)sender, e); }));
        }

        /// <summary>
        /// Runs on the UI thread and branches on InfoEventArgs.InfoType: 2 asks Retry or Cancel, 3
        /// and 4 end the run, and any other type is only shown.
        /// </summary>
        private void ShowProgramInfo(ProgramThread thread, InfoEventArgs e)
        {
            switch (e.InfoType)
            {
                case 2:
                    // Cancel stops the worker before it goes on to the next try.
                    if (MessageBox.Show(this, e.Info, ShareData.English ? "System prompts" : "系统提示",
                        MessageBoxButtons.RetryCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        thread.StopThread();
                    }
                    break;
                case 3:
                    // Cleared before the message is shown, which frees Read and Write for a new
                    // run.
                    programThread = null;
                    FormChannelEdit.ShowInfo(e.Info);
                    break;
                case 4:
                    programThread = null;
                    // Only a finished read put new data in the image, so only then are the open
                    // editors refreshed.
                    if (programRead)
                    {
                        LoadChildren();
                        FormChannelEdit.ShowInfo(ShareData.English ? "Read successfully!" : "读取成功！");
                    }
                    else
                    {
                        FormChannelEdit.ShowInfo(ShareData.English ? "Write successfully!" : "写入成功！");
                    }
                    break;
                default:
                    FormChannelEdit.ShowInfo(e.Info);
                    break;
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Settings come first so LoadLanguage labels the menus in the saved language; the init
            // image loads last.
            LoadSetting();
            LoadLanguage();
            LoadInitFile();
        }

        private void mnuNew_Click(object sender, EventArgs e)
        {
            // New reloads the init image; ShareData.FileName is left as it was.
            LoadInitFile();
        }

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlgOpen = new OpenFileDialog())
            {
                if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFile(dlgOpen.FileName);
                }
            }
        }

        private void mnuSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlgSave = new SaveFileDialog())
            {
                string errorInfo = "";
                // The dialog starts at the current file name, which changes only after a
                // successful write.
                dlgSave.FileName = ShareData.FileName;
                if (dlgSave.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (ShareData.WriteFile(dlgSave.FileName, out errorInfo))
                {
                    ShareData.FileName = dlgSave.FileName;
                }
                else
                {
                    FormChannelEdit.ShowInfo(errorInfo);
                }
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuChannel_Click(object sender, EventArgs e)
        {
            if (formChannelEdit == null)
            {
                formChannelEdit = new FormChannelEdit();
                formChannelEdit.MdiParent = this;
                // Left at -1, the editor would read and erase the bytes at address 0.
                formChannelEdit.CurrentChannel = 0;
                formChannelEdit.Show();
            }
            else
            {
                // A second click brings the existing editor forward instead of opening another.
                formChannelEdit.Activate();
            }
        }

        private void mnuFunction_Click(object sender, EventArgs e)
        {
            if (formFunction == null)
            {
                formFunction = new FormFunction();
                formFunction.MdiParent = this;
                formFunction.Show();
            }
            else
            {
                formFunction.Activate();
            }
        }

        private void mnuKey_Click(object sender, EventArgs e)
        {
            if (formKey == null)
            {
                formKey = new FormKey();
                formKey.MdiParent = this;
                formKey.Show();
            }
            else
            {
                formKey.Activate();
            }
        }

        private void mnuRead_Click(object sender, EventArgs e)
        {
            StartProgram(true);
        }

        private void mnuWrite_Click(object sender, EventArgs e)
        {
            StartProgram(false);
        }

        //打开设置菜单时更新串口列表
        private void mnuSetting_DropDownOpening(object sender, EventArgs e)
        {
            // The first three items are English, Chinese and the separator; everything after them
            // is the port list from the last opening, removed so the ports are listed fresh each
            // time.
            while (mnuSetting.DropDownItems.Count > 3)
            {
                mnuSetting.DropDownItems.RemoveAt(3);
            }
            foreach (string port in SerialPort.GetPortNames())
            {
                ToolStripMenuItem mnuPort = new ToolStripMenuItem(port, null, new EventHandler(mnuPort_Click));
                // Only the port matching the saved name is checked; if that port is no longer
                // present, none is.
                mnuPort.Checked = (port == ShareData.CommPort);
                mnuSetting.DropDownItems.Add(mnuPort);
            }
        }

        private void mnuPort_Click(object sender, EventArgs e)
        {
            // The item text is the port name, saved at once so it holds after a restart.
            ShareData.CommPort = ((ToolStripMenuItem)sender).Text;
            SaveSetting();
        }

        private void mnuEnglish_Click(object sender, EventArgs e)
        {
            SetLanguage(true);
        }

        private void mnuChinese_Click(object sender, EventArgs e)
        {
            SetLanguage(false);
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            using (FormAbout formAbout = new FormAbout())
            {
                formAbout.ShowDialog(this);
            }
        }
    }
}
