/*
 * Reads the radio's memory into ShareData.DataList, or writes that image back, over a serial link.
 * ProgramReadThread or ProgramWriteThread serves as the body of a worker thread. Each entry method
 * opens the port, sends the connect header and then only waits, while serialPort_DataReceived, run
 * for each batch of incoming bytes, advances mnProgramStep through a handshake, a password check
 * and one block per exchange. The worker and the handler share the step, address, wait counter and
 * success flag. Outcomes reach listeners through OnInfoEvent and OnProgressEvent, and connection
 * timeouts are retried up to ten times.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;


namespace Q1
{
    /// <summary>
    /// 编程线程
    /// </summary>
    public class ProgramThread
    {
        /// <summary>
        /// True while no transfer runs. The entry methods refuse to start unless it is true, and
        /// StopThread sets it so that a running transfer ends.
        /// </summary>
        private volatile bool mbProgramStop = true;
        private Form runForm;
        /// <summary>
        /// Null while closed; OpenComm creates the port and CloseComm drops it.
        /// </summary>
        private SerialPort serialPort;
        /// <summary>
        /// Current state of the receive state machine: 0 to 6 for reading, 10 to 15 for writing.
        /// </summary>
        private int mnProgramStep;
        /// <summary>
        /// Start address of the block being requested or written; it advances by cnWriteFrameSize
        /// after each acknowledged block.
        /// </summary>
        private UInt16 mnProgramAddress;
        /// <summary>
        /// Number of bytes collected in readBuffer for the current reply; it is reset to 0 before
        /// each command is sent.
        /// </summary>
        private int mnReadLength;
        /// <summary>
        /// Length of the last frame written. Replies are parsed from this offset, so the first
        /// mnWriteLength received bytes are skipped.
        /// </summary>
        private int mnWriteLength;
        private byte[] readBuffer;
        private byte[] writeBuffer;
        private int mnProgressPos;
        /// <summary>
        /// Whether the end command is sent before the port closes.
        /// </summary>
        private bool mbSendEnd;
        /// <summary>
        /// Milliseconds waited since the handler last made progress; the worker gives up once it
        /// passes 3000.
        /// </summary>
        private int mnWaitTime;
        private string radioPassword = "";
        /// <summary>
        /// Set by the handler once the last block is done. It ends the wait loop and decides
        /// whether the final event is type 4 or type 3.
        /// </summary>
        private bool mbProgramSuccess;
        bool mbProgramConfirm;  //读取或写入开始标志

        //构建器
        public ProgramThread(Form form, string password)
        {
            mbProgramStop = true;
            runForm = form;
            radioPassword = password;
            serialPort = null;

            mnProgramStep = 0;
            mnProgramAddress = 0;
            mnReadLength = 0;
            mnWriteLength = 0;
            // Both buffers hold 100 bytes. The read limit stops a reply from overrunning
            // readBuffer, and Write returns false for a frame longer than 100 bytes.
            readBuffer = new Byte[100];
            writeBuffer = new Byte[100];
            mnProgressPos = 0;
            mbSendEnd = false;
            mnWaitTime = 0;
            mbProgramSuccess = false;
            mbProgramConfirm = false;
        }

        /// <summary>
        /// 当编程线程停止时，主线程等待其结束
        /// </summary>
        public void StopThread()
        {
            // The 250 ms sleep gives the worker's 100 ms wait loop time to see the flag; it does
            // not join the thread.
            mbProgramStop = true;
            Thread.Sleep(250);
        }

        public bool ProgramStop
        {
            get { return mbProgramStop; }
        }

        public string RadioPassword
        {
            set { radioPassword = value; }  //更新密码
        }

        /// <summary>
        /// 读取EEPROM线程
        /// </summary>
        public void ProgramReadThread()
        {
            // A second call while a transfer runs returns at once and raises no events.
            if (mbProgramStop == false)
            {
                return;
            }
            string errorInfo = "";
            // The loop retries while tryCount counts down from 9 to 0, so at most ten attempts
            // run.
            int tryCount = 9;
            try
            {
                mbProgramSuccess = false;
                // Cleared here and set again only in finally, so ProgramStop reads false for the
                // whole transfer.
                mbProgramStop = false;
                while (true)
                {
                    // Each try reads again from address 0, with no bytes left from an earlier try.
                    mnProgramAddress = 0;
                    mnProgressPos = 0;
                    mnReadLength = 0;
                    //打开串口
                    if (OpenComm() == false)
                    {
                        if (ShareData.English)
                        {
                            errorInfo = "Please reselect the port!";
                        }
                        else
                        {
                            errorInfo = "请重新选择串口！";
                        }
                        // Type 1 is raised here, and the finally block then raises type 3 with the
                        // exception text that OpenComm left in ShareData.ErrorInfo.
                        RaiseInfoEvent(errorInfo, 1, true);
                        break;  //串口不能任意选择，所以串口出错就可以退出了
                    }

                    //将版本地址发送给对讲机
                    Byte[] WriteData = null;
                    // ErrorInfo is primed with the connection message and keeps it unless a later
                    // step (password check, Write) stores its own text. The check after the
                    // attempt relies on this to tell a timeout from other errors.
                    mbSendEnd = true;
                    if (ShareData.English)
                    {
                        ShareData.ErrorInfo = "Check connection!Retry or cancel?";
                    }
                    else
                    {
                        ShareData.ErrorInfo = "检测连接！重试或取消？";                        
                    }

                    // The header is the string cnConnectHead turned into bytes with the system's
                    // default code page.
                    WriteData = System.Text.Encoding.Default.GetBytes(ShareData.cnConnectHead);
                    
                    // Step 0 makes the handler treat the first reply as the answer to this header.
                    mnProgramStep = 0;
                    mnWaitTime = 0;

                    //发送命令给收音机
                    if (Write(WriteData, WriteData.Length) == true)
                    {
                        // The loop polls every 100 ms and ends early on success or StopThread.
                        // Since the handler resets mnWaitTime on each step, a transfer keeps going
                        // as long as each reply arrives within about 3 s.
                        while ((mnWaitTime <= 3000) && (mbProgramSuccess == false) && (mbProgramStop == false))
                        {
                            Thread.Sleep(100);
                            mnWaitTime += 100;
                        }
                    }
                    else {
                        // Nothing was sent, so no end command follows.
                        mbSendEnd = false;
                    }
                    
                    //发送结束命令给对讲机
                    if (mbSendEnd == true)
                    {
                        // The end command is skipped when the handler saw a first reply with no
                        // 0x06 in it.
                        SendEnd();
                    }
                    //关闭串口
                    CloseComm();

                    //检查执行结果
                    if (ShareData.English)
                    {
                        errorInfo = "Check connection!Retry or cancel?";
                    }
                    else
                    {
                        errorInfo = "检测连接！重试或取消？";
                    }
                    if (mbProgramSuccess == false)
                    {
                        // Only a failure that left the connection message in place is retried. A
                        // password failure or an exception message ends the loop, and finally
                        // reports it as type 3.
                        if (errorInfo != ShareData.ErrorInfo)
                        {//发生其他错误则退出循环
                            break;
                        }
                        else {
                            // Type 2 is not final (completed is false). If a listener calls
                            // StopThread while handling it, the check below ends the loop.
                            RaiseInfoEvent(errorInfo, 2, false);//这个信息会需要交互，
                        }
                    }
                    //出循环后，检查正误
                    if (mbProgramSuccess || (tryCount <= 0) || mbProgramStop)
                    {
                        // Example: after the tenth failed attempt tryCount is 0 here, so the loop
                        // stops.
                        break;
                    }
                    tryCount--;
                }
            }
            catch (Exception e)
            {
                // Any exception in the loop is reported as type 1, and then, through finally, as
                // type 3 with the same message.
                ShareData.ErrorInfo = e.Message;
                RaiseInfoEvent(e.Message, 1, true);
            }
            finally
            {
                // This second CloseComm does nothing when the loop already closed the port, since
                // serialPort is then null.
                CloseComm();
                mbProgramStop = true;
                // Every path past the start guard ends with one final event: type 4 on success, or
                // type 3 with ShareData.ErrorInfo otherwise.
                if (mbProgramSuccess)
                {
                    RaiseInfoEvent("", 4, true);
                }
                else
                {
                    RaiseInfoEvent(ShareData.ErrorInfo, 3, true);
                }
            }
        }

        /// <summary>
        /// 写入EEPROM线程
        /// </summary>
        public void ProgramWriteThread()
        {
            // Same guard, retry count and outcome events as ProgramReadThread; only the starting
            // step and the wait loop differ.
            if (mbProgramStop == false)
            {
                return;
            }
            string errorInfo = "";
            int tryCount = 9;
            try
            {
                mbProgramSuccess = false;
                mbProgramStop = false;
                // mbProgramConfirm is cleared before the first attempt, and again by step 11.
                mbProgramConfirm = false;
                while (true)
                {
                    // Each try writes again from address 0, with no bytes left from an earlier try.
                    mnProgramAddress = 0;
                    mnProgressPos = 0;
                    mnReadLength = 0;
                    // 打开串口
                    if (OpenComm() == false)//串口不能任意选择，所以串口出错就可以退出了
                    {
                        if (ShareData.English)
                        {
                            errorInfo = "Please reselect the port!";
                        }
                        else
                        {
                            errorInfo = "请重新选择串口！";
                        }
                        RaiseInfoEvent(errorInfo, 1, true);
                        break;
                    }

                    // 将版本地址发送给收音机
                    Byte[] WriteData = null;
                    mbSendEnd = true;
                    if (ShareData.English)
                    {
                        ShareData.ErrorInfo = "Check connection!Retry or cancel?";
                    }
                    else
                    {
                        ShareData.ErrorInfo = "检测连接！重试或取消？";
                    }

                    WriteData = System.Text.Encoding.Default.GetBytes(ShareData.cnConnectHead);

                    // Step 10 sends the handler into its write branch instead of the read branch.
                    mnProgramStep = 10;
                    mnWaitTime = 0;

                    // 发送命令给收音机，主线程等待写编程结果
                    if (Write(WriteData, WriteData.Length) == true)
                    {
                        // While mbProgramConfirm is true the counter is held at 0, so the wait
                        // does not time out.
                        while ((mnWaitTime <= 3000) && (mbProgramSuccess == false) && (mbProgramStop == false))
                        {
                            Thread.Sleep(100);
                            //在程序出错重复写入过程中，达到数据开始位置就会停止写入，这时如果检测到重新连接，则重新计时
                            if (mbProgramConfirm == true)
                            {
                                mnWaitTime = 0;
                            }
                            else {
                                mnWaitTime += 100;
                            }
                        }
                    }
                    else {
                        mbSendEnd = false;
                    }

                    // 发送结束命令给收音机
                    if (mbSendEnd == true)
                    {
                        SendEnd();
                    }
                    // 关闭串口
                    CloseComm();

                    // 检查执行结果
                    if (ShareData.English)
                    {
                        errorInfo = "Check connection!Retry or cancel?";
                    }
                    else
                    {
                        errorInfo = "检测连接！重试或取消？";
                    }
                    if (mbProgramSuccess == false)
                    {
                        if (errorInfo != ShareData.ErrorInfo)
                        {//操作不当:密码/权限等.出现错误则退出循环
                            break;
                        }
                        else {
                            //这里会有交互
                            RaiseInfoEvent(errorInfo, 2, false);
                        }
                    }

                    // 出循环后，检查正误
                    if (mbProgramSuccess || (tryCount <= 0) || mbProgramStop)
                    {
                        break;
                    }
                    tryCount--;
                }
            }
            catch (Exception e)
            {
                ShareData.ErrorInfo = e.Message;
                RaiseInfoEvent(e.Message, 1, true);
            }
            finally
            {
                CloseComm();
                mbProgramStop = true;
                if (mbProgramSuccess)
                {
                    RaiseInfoEvent("", 4, true);
                }
                else {
                    RaiseInfoEvent(ShareData.ErrorInfo, 3, true);
                }
            }
        }
        
        /// <summary>
        /// Listeners get the message, a type (1 error, 2 retryable connection failure, 3 final
        /// failure, 4 success) and whether the operation has finished.
        /// </summary>
        public event InfoEventHandler OnInfoEvent;//定义了事件类型
        public delegate void InfoEventHandler(object sender, InfoEventArgs e);//定义了通知函数

        /// <summary>
        /// Progress is counted in bytes: reads count up to 0x800 and writes up to 0x700.
        /// </summary>
        public event ProgressEventHandler OnProgressEvent;
        public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

        /// <summary>
        /// 当发生信息事件时，通知
        /// </summary>
        /// <param name="info">出错信息</param>
        /// <param name="infoType">信息类型</param>
        /// <param name="completed">操作是否完成（操作正确或出错时无法恢复）</param>
        private void RaiseInfoEvent(string info, int infoType, bool completed)
        {
            // Both events fire on the calling thread, which is the worker or the serial receive
            // thread, so a UI listener receives them off the UI thread.
            if (OnInfoEvent != null)
            {
                InfoEventArgs args = new InfoEventArgs(info, infoType, completed);
                OnInfoEvent(this, args);
            } 
        }
        private void RaiseProgressEvent(int progress)
        {
            if (OnProgressEvent != null)
            {
                ProgressEventArgs args = new ProgressEventArgs(progress);
                OnProgressEvent(this, args);
            }
        }

        /// <summary>
        /// 检查指定区域的密码
        /// </summary>
        /// <param name="readData">收到的数据</param>
        /// <param name="address">要检查的开始地址</param>
        /// <param name="strPassword">要检查的字符串</param>
        /// <returns>返回检查结果</returns>
        private bool CheckPassword(Byte[] readData, UInt16 address, string strPassword)
        {
            // Used by steps 3 and 13, once FindPassword has seen a full frame.
            int index = 0;
            if (CheckHeader(readData, address) == false)
            {
                return false;
            }
            //检查密码
            bool pass = false;
            string str = "";
            StringBuilder tmp = new StringBuilder();
            index = 0;
            // The stored password is taken from the data after the 4-byte header: at most 9 bytes,
            // ending at the first 0x00 or 0xff, with each byte becoming one char.
            while (index < 9)
            {
                if ((readData[index + mnWriteLength + 4] == 0) || (readData[index + mnWriteLength + 4] == 0xff))
                {
                    break;
                }
                else
                {
                    tmp.Append((char)readData[index + mnWriteLength + 4]);
                }
                index++;
            }
            str = tmp.ToString();
            // An empty stored password lets any entry through. Otherwise the entry must equal the
            // stored text or cnManagerPassword.
            if (string.IsNullOrEmpty(str))
            {
                pass = true;
            } else if ((strPassword == str) || (strPassword == ShareData.cnManagerPassword))//主密码
            {
                pass = true;
            }
            // The failure text replaces the connection message in ErrorInfo, so the worker does
            // not retry and reports the failure as final. The handler does not advance, so the
            // wait runs out first.
            if (pass == false)
            {
                if (ShareData.English)
                {
                    ShareData.ErrorInfo = "Password Failure!";
                }
                else
                {
                    ShareData.ErrorInfo = "密码失败！";
                }                
            }
            return pass;
        }

        /// <summary>
        /// 检查收到包的头部是否正确
        /// </summary>
        /// <param name="readData">收到的数据</param>
        /// <param name="address">要检查的开始地址</param>
        private bool CheckHeader(Byte[] readData, UInt16 address)
        {
            // The header must be 0x57, the address high byte, the address low byte, then
            // cnWriteFrameSize. GetBytes yields the host's byte order, low byte first on
            // little-endian machines, so bytes[1] is the high byte there; for example, 0x6F0 is
            // checked as 0x06, 0xF0.
            Byte[] bytes = BitConverter.GetBytes(address);
            if ((readData[mnWriteLength] == 0x57) &&
                (readData[1 + mnWriteLength] == bytes[1]) &&
                (readData[2 + mnWriteLength] == bytes[0]) &&
                (readData[3 + mnWriteLength] == ShareData.cnWriteFrameSize))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 发送一条生成包结束命令
        /// </summary>
        private void SendEnd()
        {
            // Only the single byte 0x45 is sent; the rest of the array is unused.
            Byte[] WriteData = new Byte[100];
            WriteData[0] = 0x45;
            Write(WriteData, 1);
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        private bool OpenComm()
        {
            //如果串口没有创建，则创建串口
            if (serialPort == null)
            {
                // CloseComm nulls the field, so each attempt builds a new port.
                serialPort = new SerialPort();
            }

            //打开串口
            serialPort.PortName = ShareData.CommPort;
            // The port runs at 19200 baud with 8 data bits, no parity and one stop bit. DTR is
            // raised, and reads and writes time out after 100 ms.
            serialPort.BaudRate = 19200;
            serialPort.Parity = Parity.None;
            serialPort.DataBits = 8;
            serialPort.StopBits = StopBits.One;

            //串口的控制设置
            serialPort.DtrEnable = true;
            //串口的读写设置
            serialPort.ReadTimeout = 100;
            serialPort.ReadBufferSize = 4096;
            serialPort.WriteTimeout = 100;
            serialPort.WriteBufferSize = 4096;

            // The handler is attached on every open, and CloseComm removes it before dropping the
            // port.
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);

            try
            {
                serialPort.Open();
                // Mono raises DataReceived only on Windows. Elsewhere a poller hands the received
                // bytes to the same handler while this port stays open.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // The poller gets this port object and stops once the field points elsewhere
                    // or the port closes.
                    new Thread(PollComm) { IsBackground = true }.Start(serialPort);
                }
                return true;
            }
            catch (Exception e)//如果端口不存在
            {
                ShareData.ErrorInfo = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 轮询串口，收到数据时交给serialPort_DataReceived
        /// </summary>
        private void PollComm(object port)
        {
            SerialPort openPort = (SerialPort)port;
            try
            {
                // Comparing with the field ends the loop once CloseComm sets serialPort to null.
                // The handler is passed null event arguments, which it never reads.
                while (openPort == serialPort && openPort.IsOpen)
                {
                    if (openPort.BytesToRead > 0)
                    {
                        serialPort_DataReceived(openPort, null);
                    }
                    else
                    {
                        Thread.Sleep(5);
                    }
                }
            }
            catch (Exception)
            {
                // CloseComm closed the port under the poller, which ends it.
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        private void CloseComm()
        {
            if (serialPort != null)
            {
                // Removing a new delegate with the same target and method detaches the one added
                // in OpenComm.
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);
                serialPort.Close();
                serialPort = null;
            }
        }

        //发送数据
        private bool Write(byte[] WriteBytes, int intSize)
        {
            if (serialPort == null)
            {
                return false;
            }
            try
            {
                // The frame length is recorded before sending, so a reply that arrives at once is
                // already parsed from the right offset.
                Array.Copy(WriteBytes, writeBuffer, intSize);
                mnWriteLength = intSize;
                serialPort.Write(WriteBytes, 0, intSize);
                return true;
            }
            catch (Exception e)
            {
                ShareData.ErrorInfo = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 查找结果
        /// </summary>
        private bool FindResult(Byte[] datas, int len)
        {
            if (datas == null)
            {
                return false;
            }
            // A reply no longer than the sent frame has nothing past it yet.
            if (len <= mnWriteLength)
            {
                return false;
            }
            int index = 0;
            // Any 0x06 after the skipped prefix counts as an acknowledgement, wherever it sits.
            // Example: after a 1-byte command, a 2-byte buffer whose byte at index 1 is 0x06
            // returns true.
            for (index = mnWriteLength; index < len; index++)
            {
                if (datas[index] == 0x06)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 查找相关信息
        /// </summary>
        private bool FindInfo(Byte[] datas, int len)
        {
            if (datas == null)
            {
                return false;
            }
            if (len <= mnWriteLength)
            {
                return false;
            }
            // The version reply counts as complete once 8 bytes follow the prefix; its content is
            // not checked.
            if ((len - mnWriteLength) >= 8)//信息数据字节数
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查找读取密码返回帧
        /// </summary>
        private bool FindPassword(Byte[] datas, int len)
        {
            if (datas == null)
            {
                return false;
            }
            if (len <= mnWriteLength)
            {
                return false;
            }
            // A full block reply is a 4-byte header plus cnWriteFrameSize data bytes. FindData
            // uses the same test.
            if ((len - mnWriteLength) >= (ShareData.cnWriteFrameSize + 4))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查找读取数据返回帧
        /// </summary>
        private bool FindData(Byte[] datas, int len)
        {
            if (datas == null)
            {
                return false;
            }
            if (len <= mnWriteLength)
            {
                return false;
            }
            // Only the length is tested here, and step 5 copies the data without checking the
            // header.
            if ((len - mnWriteLength) >= (ShareData.cnWriteFrameSize + 4))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 串口收到数据
        /// </summary>
        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The current step fills sendBuffer and sends it as the next command.
            byte[] sendBuffer = new byte[100];
            Byte[] bytes = null;
            int index = 0;

            // On Unix, PollComm calls this method instead of the port's event.
            int numBytes = serialPort.BytesToRead;//读取数据
            if (numBytes <= 0)
            {
                return;
            }

            // Bytes are appended at mnReadLength, and each call reads at most what readBuffer
            // still has room for.
            numBytes = serialPort.Read(readBuffer, mnReadLength, Math.Min(numBytes, readBuffer.Length - mnReadLength));
            // mnReadLength grows across calls until a step sees a full reply and resets it, so a
            // reply that arrives in pieces is joined here.
            mnReadLength += numBytes;
            // Each case checks whether the reply to the last command is complete. If it is, the
            // case resets mnWaitTime, sets the next step and clears mnReadLength before sending
            // the next command, so the next reply collects from index 0. Otherwise it waits for
            // more bytes.
            switch (mnProgramStep)
            {
                //读取EEPROM
                #region case0
                case 0://收到了ACK响应数据包，
                    if (FindResult(readBuffer, mnReadLength) == true)
                    {//代表成功建立连接收发数据
                        mnWaitTime = 0;
                        sendBuffer[0] = 0x02;
                        mnProgramStep++;
                        mnReadLength = 0;
                        Write(sendBuffer, 1);
                    }
                    else {
                        // A first reply with no 0x06 clears mbSendEnd, so no end command is sent
                        // after the timeout.
                        mbSendEnd = false;
                    }
                    break;
                #endregion
                #region case1
                // Any 8 bytes after the prefix are taken as the version answer, which is
                // acknowledged with 0x06.
                case 1://接收到版本数据后
                    if (FindInfo(readBuffer, mnReadLength) == true)
                    {
                        mnWaitTime = 0;
                        sendBuffer[0] = 0x06;
                        mnProgramStep++;
                        mnReadLength = 0;
                        Write(sendBuffer, 1);
                        mbSendEnd = true;
                    }
                    break;
                #endregion
                #region case2
                // Requests the password block: 0x52, the two bytes of the password start address,
                // then the block size.
                case 2://version为ok
                    if (FindResult(readBuffer, mnReadLength) == true)
                    {
                        mnWaitTime = 0;
                        sendBuffer[0] = 0x52;//代表读
                        sendBuffer[1] = ShareData.cnPasswordStartH;
                        sendBuffer[2] = ShareData.cnPasswordStartL;
                        sendBuffer[3] = ShareData.cnWriteFrameSize;
                        mnProgramStep++;
                        mnReadLength = 0;
                        Write(sendBuffer, 4);
                        mbSendEnd = true;
                    }
                    break;
                #endregion
                #region case3
                case 3://case2读取到数据
                    if (FindPassword(readBuffer, mnReadLength) == true)
                    {
                        // On a mismatch the step stays at 3 and no acknowledgement is sent;
                        // CheckPassword has already stored the failure text.
                        if (CheckPassword(readBuffer, 0x6F0, radioPassword) == true)
                        {
                            mnWaitTime = 0;
                            sendBuffer[0] = 0x06;
                            mnProgramStep++;
                            mnReadLength = 0;
                            Write(sendBuffer, 1);
                        }
                        mbSendEnd = true;
                    }
                    break;
                #endregion
                #region case4
                // Sends the first read request, for address 0, high byte first. Example: on a
                // little-endian host, address 0x0120 is sent as 0x01, 0x20.
                case 4://密码正确
                    if (FindResult(readBuffer, mnReadLength) == true)
                    {
                        mnWaitTime = 0;
                        index = 0;
                        sendBuffer[index++] = 0x52;
                        bytes = BitConverter.GetBytes(mnProgramAddress);
                        sendBuffer[index++] = bytes[1];
                        sendBuffer[index++] = bytes[0];
                        sendBuffer[index++] = ShareData.cnWriteFrameSize;
                        mnProgramStep++;
                        mnReadLength = 0;
                        Write(sendBuffer, index);
                        mbSendEnd = true;
                    }
                    break;
                #endregion
                #region case5
                case 5://对讲机发送数据
                    if (FindData(readBuffer, mnReadLength) == true)
                    {
                        mnWaitTime = 0;
                        // After StopThread the block is dropped and nothing is acknowledged.
                        if (mbProgramStop == true)
                        {
                            return;
                        }
                        // The data starts after the prefix and the 4-byte header, and goes to
                        // DataList at the same address.
                        Array.Copy(readBuffer, 4 + mnWriteLength, ShareData.DataList, mnProgramAddress, ShareData.cnWriteFrameSize);
                        mnProgressPos += ShareData.cnWriteFrameSize;
                        // Progress is capped at 0x7F0 here; the final 0x800 comes with success in
                        // step 6.
                        RaiseProgressEvent((mnProgressPos > 0x7F0) ? 0x7F0 : mnProgressPos);
                        sendBuffer[0] = 0x06;
                        mnProgramStep++;
                        mnReadLength = 0;
                        Write(sendBuffer, 1);
                        mbSendEnd = true;
                    }
                    break;
                #endregion
                #region case6
                // Waits for the radio's 0x06 after this side acknowledged the block, then requests
                // the next block or finishes.
                case 6:
                    if (FindResult(readBuffer, mnReadLength) == true)
                    {
                        mnWaitTime = 0;
                        mnProgramAddress += ShareData.cnWriteFrameSize;
                        // The last block read starts at the highest address not above 0x7F0. For
                        // example, with a 0x10 frame size, 0x7F0 + 0x10 = 0x800 ends the read, so
                        // DataList receives addresses 0 to 0x7FF.
                        if (mnProgramAddress > 0x7F0)
                        {
                            mbSendEnd = true;
                            mbProgramSuccess = true;
                            RaiseProgressEvent(0x800);
                        }
                        else
                        {
                            index = 0;
                            sendBuffer[index++] = 0x52;
                            bytes = BitConverter.GetBytes(mnProgramAddress);
                            sendBuffer[index++] = bytes[1];
                            sendBuffer[index++] = bytes[0];
                            sendBuffer[index++] = ShareData.cnWriteFrameSize;
                            // Returns to step 5 for the next block.
                            mnProgramStep = 5;
                            mnReadLength = 0;
                            Write(sendBuffer, index);
                            mbSendEnd = true;
                        }
                    }
                    break;
                #endregion
                //写入EEPROM
                #region case10
                case 10:
                    // Steps 10 to 13 repeat the read handshake: acknowledgement, version, password
                    // request, then password check.
                    if (FindResult(readBuffer, mnReadLength) == true)
                    {//检查连接
                        mnWaitTime = 0;
                        sendBuffer[0] = 0x02;
                        mnProgramStep = 11;
                        mnReadLength = 0;
                        Write(sendBuffer, 1);
                    }
                    else {
                        mbSendEnd = false;
                    }
                    break;
                #endregion
                #region case11
                case 11:
                    if (FindInfo(readBuffer, mnReadLength))
                    {//检查版本
                        sendBuffer[0] = 0x06;
                        mnProgramStep = 12;
                        mnReadLength = 0;
                        mnWaitTime = 0;
                        mbProgramConfirm = false;
                        Write(sendBuffer, 1);
                        mbSendEnd = true;
                    }
                    break;
                #endregion
                #region case12
                case 12://检查密码
                    if (FindResult(readBuffer, mnReadLength))
                    {
                        mnWaitTime = 0;
                        sendBuffer[0] = 0x52;
                        sendBuffer[1] = ShareData.cnPasswordStartH;
                        sendBuffer[2] = ShareData.cnPasswordStartL;
                        sendBuffer[3] = ShareData.cnWriteFrameSize;
                        mnProgramStep = 13;
                        mnReadLength = 0;
                        Write(sendBuffer, 4);
                        mbSendEnd = true;
                    }
                    break;
                #endregion
                #region case13
                // Same password test as step 3. On a mismatch nothing is written, and the attempt
                // ends on the timeout.
                case 13:
                    if (FindPassword(readBuffer, mnReadLength))
                    {
                        if (CheckPassword(readBuffer, 0x6F0, radioPassword))
                        {
                            mnWaitTime = 0;
                            sendBuffer[0] = 0x06;
                            mnProgramStep = 14;
                            mnReadLength = 0;
                            Write(sendBuffer, 1);
                        }
                        mbSendEnd = true;
                    }
                    break;
                #endregion
                #region case14:
                // Sends the first write frame: 0x57, the address high and low bytes, the block
                // size, then that many bytes copied from DataList at that address.
                case 14:
                    if (FindResult(readBuffer, mnReadLength))
                    {
                        mnWaitTime = 0;
                        index = 0;
                        sendBuffer[index++] = 0x57;
                        bytes = BitConverter.GetBytes(mnProgramAddress);
                        sendBuffer[index++] = bytes[1];
                        sendBuffer[index++] = bytes[0];
                        sendBuffer[index++] = ShareData.cnWriteFrameSize;
                        Array.Copy(ShareData.DataList, mnProgramAddress, sendBuffer, index, ShareData.cnWriteFrameSize);
                        index += ShareData.cnWriteFrameSize;
                        mnProgramStep = 15;
                        mnReadLength = 0;
                        Write(sendBuffer, index);
                        mbSendEnd = true;
                    }
                    break;
                #endregion
                #region case15
                case 15:
                    if (FindResult(readBuffer, mnReadLength))
                    {
                        mnWaitTime = 0;
                        // After StopThread the handler returns before the next frame goes out.
                        if (mbProgramStop == true)
                        {
                            return;
                        }
                        mnProgressPos += ShareData.cnWriteFrameSize;//一行数据字节长度
                        // Progress is capped at 0x700 while writing.
                        RaiseProgressEvent((mnProgressPos > 0x700) ? 0x700 : mnProgressPos);
                        mnProgramAddress += ShareData.cnWriteFrameSize;
                        // Writing ends once the address passes 0x6F0, so the last block written
                        // starts at most at 0x6F0. With a 0x10 frame size that covers 0 to 0x6FF,
                        // which includes the block at 0x6F0 that the password check reads, while
                        // reading goes up to 0x7FF.
                        if (mnProgramAddress > 0x6F0)
                        {
                            mbSendEnd = true;
                            mbProgramSuccess = true;
                            RaiseProgressEvent(0x700);
                        }
                        else
                        {
                            index = 0;
                            sendBuffer[index++] = 0x57;
                            bytes = BitConverter.GetBytes(mnProgramAddress);
                            sendBuffer[index++] = bytes[1];
                            sendBuffer[index++] = bytes[0];
                            sendBuffer[index++] = ShareData.cnWriteFrameSize;
                            Array.Copy(ShareData.DataList, mnProgramAddress, sendBuffer, index, ShareData.cnWriteFrameSize);
                            index += ShareData.cnWriteFrameSize;
                            // Stays in step 15, so each acknowledgement triggers the next frame
                            // until the end address is passed.
                            mnProgramStep = 15;
                            mnReadLength = 0;
                            Write(sendBuffer, index);
                            mbSendEnd = true;
                        }
                    }
                    break;
                    #endregion
            }
        }
    }
}
