/*
 * Covers FormMain itself: it loads Init.dat at start and on New, refreshes an open editor, keeps
 * one instance of each editor among its MDI children and shows About as a modal dialog. Menus are
 * driven by name through FormTest's Click, which pumps messages so that each click's effects are
 * in place before the next assertion.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Q1.Tests
{
    public class MainWindowTests : FormTest
    {
        [Fact]
        public void Start_opens_the_MDI_window_with_the_image_of_Init_dat()
        {
            // Filling the image with a pattern means the assertion can pass only if StartMain
            // replaced the image with Init.dat.
            for (int i = 0; i < ShareData.DataList.Length; i++)
            {
                ShareData.DataList[i] = (byte)i;
            }

            FormMain main = StartMain();

            Assert.True(main.IsMdiContainer);
            Assert.Equal(File.ReadAllBytes(ShareData.GetInitPath()), ShareData.DataList);
        }

        [Fact]
        public void New_resets_an_edited_image_and_the_open_editor_shows_it()
        {
            FormMain main = StartMain();
            Click(main, "mnuChannel");
            TextBox rx = Find<TextBox>(Child<FormChannelEdit>(main), "txtRxFreq");
            // Record 0 begins at byte 16, so this frequency change shows up at byte 19 as 0x10.
            Type(rx, "100,125");
            Assert.Equal(0x10, ShareData.DataList[16 + 3]);

            Click(main, "mnuNew");

            // The editor shows the channel empty again; its frequencies are Init.dat's 0xFF.
            Assert.Equal("", rx.Text);
            // The first eight bytes of record 0 are back to Init.dat's values.
            Assert.All(Record(0).Take(8), b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void Each_editor_opens_once_and_anew_after_it_closes()
        {
            FormMain main = StartMain();
            // This marker shows whether opening the editors writes to address 0.
            ShareData.DataList[0] = 0x12;
            string[] menus = { "mnuFunction", "mnuKey", "mnuChannel" };
            foreach (string menu in menus)
            {
                Click(main, menu);
                // The second click of each menu must not open a second editor.
                Click(main, menu);
            }
            Assert.Equal(3, main.MdiChildren.Length);
            // The channel editor starts at channel 1 and leaves address 0 alone.
            Assert.Equal("1", Find<ComboBox>(Child<FormChannelEdit>(main), "cmbChannel").Text);
            Assert.Equal(0x12, ShareData.DataList[0]);

            foreach (string menu in menus)
            {
                Form first = main.ActiveMdiChild;
                Click(main, menu);
                Form open = main.ActiveMdiChild;
                // Closing the editor and clicking its menu again must create a new instance of the
                // same type, and the child count stays at three.
                open.Close();
                Application.DoEvents();
                Click(main, menu);
                Assert.NotSame(open, main.ActiveMdiChild);
                Assert.Equal(open.GetType(), main.ActiveMdiChild.GetType());
            }
            Assert.Equal(3, main.MdiChildren.Length);
        }

        [Fact]
        public void About_shows_the_version_window_as_a_dialog()
        {
            FormMain main = StartMain();

            // DismissingDialogs closes the modal About window from a timer, so the click returns
            // and the window's type and caption can be compared.
            Assert.Equal(new[] { "FormAbout:About WELVELIA-256" }, DismissingDialogs(() => Click(main, "mnuAbout")));
        }
    }
}
