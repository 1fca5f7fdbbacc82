/*
 * Holds the program's shared state as static members, chiefly DataList, a 0x800-byte image whose
 * regions are located by the high and low byte offset pairs below. ReadFile loads it from a text
 * file that starts with cnFileHeader followed by two hex digits per byte, WriteFile saves it in
 * that same form, and ReadInitFile copies a raw binary file into it. The English flag chooses the
 * language of the fixed error texts these methods return through their out parameter, and the
 * decimal separator IsNumberic accepts. GetIniPath and GetInitPath build file paths beside the
 * executable.
 */
namespace Q1
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Has only static members, so every method reads or writes the same DataList, and a load
    /// overwrites what an earlier load or edit left there.
    /// </summary>
    public class ShareData
    {
        /// <summary>
        /// 文件头
        /// </summary>
        public static readonly string cnFileHeader = "TYTTYT-256 Ver1.1.1";

        /// <summary>
        /// 连接头
        /// </summary>
        public static readonly string cnConnectHead = "PROGRAM";

        /// <summary>
        /// 读取帧尺寸
        /// </summary>
        public static readonly byte cnReadFrameSize = 16;

        /// <summary>
        /// 写入帧尺寸
        /// </summary>
        public static readonly byte cnWriteFrameSize = 16;

        /// <summary>
        /// 管理密码
        /// </summary>
        public static readonly string cnManagerPassword = "961510";
        public static readonly int cnPassword = 1776;           //密码为两位数时，需要加8=1776

        #region 文件偏移

        /// <summary>
        /// Each address is split into a high byte (H) and a low byte (L); for example cnRadioFreqH
        /// 0x09 with cnRadioFreqL 0x00 gives 0x0900, as its comment states.
        /// </summary>
        public static readonly byte cnChannelListStartH = 0x08;    //信道表从0x8090开始
        public static readonly byte cnChannelListStartL = 0x90;

        public static readonly byte cnScanListStartH = 0x01;     //扫描列表从0x17E开始
        public static readonly byte cnScanListStartL = 0x7E;

        public static readonly byte cnMainSetStartH = 0x06;    //主功能菜单，信息菜单，设置菜单参数从0x650开始
        public static readonly byte cnMainSetStartL = 0x50;

        public static readonly byte cnRadioFreqH = 0x09;      //收音机固定频点 0x0900
        public static readonly byte cnRadioFreqL = 0x00;

        public static readonly byte cnEmbeddedInformationStartH = 0x03;      //机型，机型号开始
        public static readonly byte cnEmbeddedInformationStartL = 0x00;

        public static readonly byte cnModelInformationStartH = 0x06;
        public static readonly byte cnModelInformationStartL = 0xB8;      //0x06B8-8位 机型参数

        public static readonly byte cnLocalMessageStartH = 0x0A;    //本机一位数图标编辑开始 0x0A80
        public static readonly byte cnLocalMessageStartL = 0x80;

        public static readonly byte cnPasswordStartH = 0x06;      //密码输入开始 0x06F0 六位 最后两位为开机密码
        public static readonly byte cnPasswordStartL = 0xF0;

        public static readonly byte cnLocalMessageEndH = 0x0B;    //本机一位数图标编辑结束 0x0B80
        public static readonly byte cnLocalMessageEndL = 0x80;

        public static readonly byte cnDtmfCodeStartH = 0x0B;  //DTMF编码表起始
        public static readonly byte cnDtmfCodeStartL = 0x80;

        public static readonly byte cnOptionStartH = 0x0E;   //可选项 静噪电平,背光亮度,对比度
        public static readonly byte cnOptionStartL = 0x10;

        public static readonly byte cnTuneDataStartH = 0x03;  //加载对讲机调试文件解码表
        public static readonly byte cnTuneDataStartL = 0x00;

        //机型参数
        public static readonly byte cnModel5WFlag = (byte)'5';    //5瓦

        #endregion

        #region 静态属性

        public static string CommPort = "";                     //串口名
        public static string ErrorInfo = "";                    //错误信息

        /// <summary>
        /// 使用英文版
        /// </summary>
        public static bool English = true;  

        /// <summary>
        /// 数据列表
        /// </summary>
        public static byte[] DataList = new byte[0x800];

        /// <summary>
        /// 文件名称
        /// </summary>
        public static string FileName = "";

        /// <summary>
        /// 收音机下限频率
        /// </summary>
        public static int RadioFreqLow = 76;

        /// <summary>
        /// 收音机上限频率
        /// </summary>
        public static int RadioFreqHigh = 108;




        #endregion

        #region 公开方法

        /// <summary>
        /// 读取数据文件到数组中：成功，返回true；失败，返回false
        /// </summary>
        /// <param name="strPath">文件名称</param>
        /// <param name="errorInfo">错误信息</param>
        public static bool ReadFile(string strPath, out string errorInfo)
        {//读取文件
            // Checked before any file access, so a null or empty path fails without touching
            // DataList.
            if (string.IsNullOrEmpty(strPath))
            {
                if (ShareData.English)
                    errorInfo = "File name is null";
                else
                    errorInfo = "文件名称为空";
                return false;
            }

            byte[] buffer = null;
            // count is the character position in the decoded text, and dataLength is the next byte
            // slot to fill.
            int count = 0;
            int bufferLength = 0;
            int dataLength = 0;
            try
            {
                //打开数据文件
                using (FileStream fsRead = File.Open(strPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // An empty file leaves buffer null, which is reported below as empty data
                    // rather than as a format error.
                    if (fsRead.Length > 0)
                    {//读取数据
                        buffer = new byte[fsRead.Length];
                        fsRead.Read(buffer, 0, buffer.Length);
                        bufferLength = buffer.Length;
                    }
                    fsRead.Close();
                }

                if (buffer == null)
                {//数据为空
                    if (ShareData.English)
                        errorInfo = "Reading of data is empty";
                    else
                        errorInfo = "读取的数据为空";
                    return false;
                }
                else
                {//检验文件头、文件类型
                    // Encoding.Default is also what WriteFile uses to encode, so a file it wrote
                    // decodes back to the same ASCII text.
                    string fileContents = Encoding.Default.GetString(buffer);

                    // The header must start at position 0; finding it later in the text still
                    // counts as a format error.
                    if (fileContents.IndexOf(ShareData.cnFileHeader) != 0)
                    {//文件格式错误
                        if (ShareData.English)
                            errorInfo = "File format error";
                        else
                            errorInfo = "文件格式错误";
                        return false;
                    }

                    // Parsing starts right after the 19-character header; a file written by
                    // WriteFile is 19 + 2 × 0x800 = 4115 bytes, so the loop reads 2048 pairs, the
                    // last one at position 4113.
                    count = ShareData.cnFileHeader.Length;

                    // The bound is the file's byte count, but it walks the decoded string. The two
                    // agree only while every character decodes to one byte, which holds for the
                    // ASCII header and hex digits written by WriteFile.
                    // The bytes are gathered in a copy, so a file that fails leaves DataList whole.
                    byte[] dataList = (byte[])ShareData.DataList.Clone();
                    while (count < bufferLength)
                    {
                        // Two characters form one byte in base 16, so "3F" gives 0x3F. More than
                        // 0x800 pairs runs past the end of dataList, and an odd trailing character
                        // or a non-hex pair makes Substring or Convert throw; each of these
                        // reaches the catch and returns false. Fewer pairs leave the remaining
                        // bytes with their previous values.
                        dataList[dataLength++] = Convert.ToByte(fileContents.Substring(count, 2), 16);
                        count += 2;
                    }
                    Array.Copy(dataList, ShareData.DataList, dataList.Length);

                    errorInfo = "";
                    return true;
                }
            }
            catch (Exception error)
            {
                // Any I/O or parse exception is returned as its own message, not as one of the
                // English or Chinese texts above.
                errorInfo = error.Message;
                return false;
            }
        }

        /// <summary>
        /// 写数据到数据文件：成功，返回true；失败，返回false
        /// </summary>
        /// <param name="strPath">文件名称</param>
        /// <param name="errorInfo">错误信息</param>
        public static bool WriteFile(string strPath, out string errorInfo)
        {//写入文件
            if (string.IsNullOrEmpty(strPath))
            {
                if (ShareData.English)
                    errorInfo = "File name is null";
                else
                    errorInfo = "文件名称为空";
                return false;
            }

            try
            {
                // DataList is a public, assignable field, so it is checked here before any text is
                // built.
                if (ShareData.DataList == null || ShareData.DataList.Length <= 0)
                {//数据为空
                    if (ShareData.English)
                        errorInfo = "Data is null or zero-length";
                    else
                        errorInfo = "数据为空或者长度为零";
                    return false;
                }

                int index = 0;
                int dataLength = ShareData.DataList.Length;
                StringBuilder fileContent = new StringBuilder();
                // The header goes first so that ReadFile finds it at position 0.
                fileContent.Append(ShareData.cnFileHeader);

                index = 0;
                while (index < dataLength)
                {
                    // {0:X2} writes each byte as exactly two upper-case hex digits, so 10 becomes
                    // "0A". This keeps the fixed two-character step that ReadFile relies on.
                    fileContent.Append(String.Format("{0:X2}", ShareData.DataList[index]));
                    index++;
                }

                // The text holds only the ASCII header and hex digits, so each character encodes
                // to one byte.
                byte[] info = Encoding.Default.GetBytes(fileContent.ToString());

                // FileMode.Create truncates an existing file, so old text is never left behind
                // after the new content.
                using (FileStream fsWrite = File.Open(strPath, FileMode.Create, FileAccess.Write, FileShare.Write))
                {
                    fsWrite.Write(info, 0, info.Length);
                    fsWrite.Close();
                }

                errorInfo = "";
                return true;
            }
            catch (Exception error)
            {
                errorInfo = error.Message;
                return false;
            }
        }

        /// <summary>
        /// 获取Ini参数文件路径
        /// </summary>
        public static string GetIniPath()
        {//获取Ini参数文件路径
            string path = Application.StartupPath;
            // A separator is added only when StartupPath lacks a trailing backslash, so the result
            // never holds a doubled one.
            if (path.EndsWith("\\"))
                return path + "WELVELIA-256.ini";
            else
                return path + "\\WELVELIA-256.ini";
        }

        /// <summary>
        /// 获取初始化文件地址
        /// </summary>
        public static string GetInitPath()
        {//获取初始化文件地址
            // Uses the same joining rule as GetIniPath and gives Init.dat beside the executable.
            string path = Application.StartupPath;
            if (path.EndsWith("\\"))
                return path + "Init.dat";
            else
                return path + "\\Init.dat";
        }

        /// <summary>
        /// 读取数据文件到数组中：成功，返回true；失败，返回false
        /// </summary>
        /// <param name="strPath">文件名称</param>
        /// <param name="errorInfo">错误信息</param>
        public static bool ReadInitFile(string strPath, out string errorInfo)
        {//读取文件
            if (string.IsNullOrEmpty(strPath))
            {
                if (ShareData.English)
                    errorInfo = "File name is null";
                else
                    errorInfo = "文件名称为空";
                return false;
            }

            byte[] buffer = null;
            int bufferLength = 0;
            try
            {
                //打开数据文件
                using (FileStream fsRead = File.Open(strPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // As in ReadFile, an empty file leaves buffer null and is reported as empty
                    // data.
                    if (fsRead.Length > 0)
                    {//读取数据
                        buffer = new byte[fsRead.Length];
                        fsRead.Read(buffer, 0, buffer.Length);
                        bufferLength = buffer.Length;
                    }
                    fsRead.Close();
                }

                if (buffer == null)
                {//数据为空
                    if (ShareData.English)
                        errorInfo = "Reading of data is empty";
                    else
                        errorInfo = "读取的数据为空";
                    return false;
                }
                else
                {
                    // Raw bytes go straight into DataList with no header check or hex decoding. A
                    // file shorter than 0x800 bytes overwrites only the front of DataList and
                    // keeps the rest. A longer file makes Array.Copy throw before it copies
                    // anything, so the catch returns false and DataList is unchanged.
                    Array.Copy(buffer, ShareData.DataList, bufferLength);
                    
                    errorInfo = "";
                    return true;
                }
            }
            catch (Exception error)
            {
                // As in ReadFile, any exception's own message is passed back and the method
                // returns false.
                errorInfo = error.Message;
                return false;
            }
        }


        #endregion

        #region 静态方法

        /// <summary>
        /// 数字检查：数字(True)，非数字(False)
        /// </summary>
        /// <param name="text">被检查的字符串</param>
        public static bool IsNumberic(string text)
        {//数字检测
            // Null or empty input returns true before any pattern is tried.
            if (string.IsNullOrEmpty(text))
                return true;

            // The English flag picks the one separator allowed: a comma when true and a period
            // when false. At most one separator may appear and both digit runs may be empty, so in
            // English mode "12,5", ",5" and even a lone "," match, while "12.5" does not.
            if (ShareData.English)
                return Regex.IsMatch(text, @"^\d*[,]?\d*$");
            else
                return Regex.IsMatch(text, @"^\d*[.]?\d*$");
        }

        #endregion



    }
}
