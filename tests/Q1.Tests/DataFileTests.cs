/*
 * Checks the data-file round trip and the refusal paths of ShareData through the main form. A
 * saved image must reopen unchanged and refresh an open editor, while bad files and empty names
 * must fail with a specific error text and leave the in-memory image alone. Each test uses its own
 * temporary file and deletes it at the end.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Q1.Tests
{
    public class DataFileTests : FormTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own temporary file.
        /// </summary>
        private readonly string path = Path.GetTempFileName();

        [Fact]
        public void A_saved_image_opens_again_byte_for_byte_in_the_editors()
        {
            FormMain main = StartMain();
            Click(main, "mnuChannel");
            TextBox rx = Find<TextBox>(Child<FormChannelEdit>(main), "txtRxFreq");
            Type(rx, "100,125");
            // Cloned so the expected bytes stay fixed while New and Open replace the image.
            byte[] saved = (byte[])ShareData.DataList.Clone();
            string errorInfo;
            // What File → Save does with the name its dialog returns.
            Assert.True(ShareData.WriteFile(path, out errorInfo));

            // New reloads the init image and empties the receive box, so the value coming back
            // after OpenFile shows the open editor was refreshed.
            Click(main, "mnuNew");
            Assert.Equal("", rx.Text);
            main.OpenFile(path);

            Assert.Equal(saved, ShareData.DataList);
            Assert.Equal(path, ShareData.FileName);
            Assert.Equal("100,12500", rx.Text);
            File.Delete(path);
        }

        [Fact]
        public void Bad_files_are_refused_with_their_error_text_and_leave_the_image()
        {
            // 0x800 bytes written as hex pairs, which makes 4096 characters.
            string data = string.Concat(Enumerable.Repeat("00", 0x800));
            byte[] before = (byte[])ShareData.DataList.Clone();
            string errorInfo;

            // A header that differs from cnFileHeader is refused.
            File.WriteAllText(path, "TYTTYT-256 Ver1.1.2" + data, Encoding.ASCII);
            Assert.False(ShareData.ReadFile(path, out errorInfo));
            Assert.Equal("File format error", errorInfo);
            // Even the right header is refused when it does not start the file.
            File.WriteAllText(path, " " + ShareData.cnFileHeader + data, Encoding.ASCII);
            Assert.False(ShareData.ReadFile(path, out errorInfo));
            Assert.Equal("File format error", errorInfo);
            // An empty file gets its own message instead of a format error.
            File.WriteAllText(path, "");
            Assert.False(ShareData.ReadFile(path, out errorInfo));
            Assert.Equal("Reading of data is empty", errorInfo);
            // An empty file name is refused for reading and for writing.
            Assert.False(ShareData.ReadFile("", out errorInfo));
            Assert.Equal("File name is null", errorInfo);
            Assert.False(ShareData.WriteFile("", out errorInfo));
            Assert.Equal("File name is null", errorInfo);

            // None of the failures changed the image.
            Assert.Equal(before, ShareData.DataList);
            File.Delete(path);
        }
    }
}
