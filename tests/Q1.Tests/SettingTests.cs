/*
 * Checks that the language menus relabel the main window and every open editor. It also checks
 * that the chosen port and language are written to the settings file at ShareData.GetIniPath() and
 * come back on the next start. A settings file that is bad or cannot be read must leave the
 * defaults that FormTest sets.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Q1.Tests
{
    public class SettingTests : FormTest
    {
        [Fact]
        public void Switching_language_relabels_the_main_window_and_every_open_editor()
        {
            FormMain main = StartMain();
            Click(main, "mnuChannel");
            Click(main, "mnuFunction");
            Click(main, "mnuKey");

            // Switching to Chinese relabels the menus, the captions of open editors and the PF1
            // choice list, and checks the language item.
            Click(main, "mnuChinese");

            Assert.False(ShareData.English);
            Assert.Equal("信道编辑(&C)", Menu(main, "mnuChannel").Text);
            Assert.True(Menu(main, "mnuChinese").Checked);
            Assert.Equal("信道编辑", Child<FormChannelEdit>(main).Text);
            Assert.Equal("功能设定", Child<FormFunction>(main).Text);
            Assert.Equal("键设定", Child<FormKey>(main).Text);
            Assert.Equal("无", Find<ComboBox>(Child<FormKey>(main), "cmbPF1").Text);

            Click(main, "mnuEnglish");

            Assert.Equal("&Channel Edit", Menu(main, "mnuChannel").Text);
            Assert.Equal("Channel Edit", Child<FormChannelEdit>(main).Text);
            Assert.False(Menu(main, "mnuChinese").Checked);
        }

        [Fact]
        public void The_chosen_port_and_language_come_back_after_a_restart()
        {
            // StandInRadio makes its port name appear among the system's ports, so the port menu
            // can offer it.
            using (new StandInRadio(new byte[0x800]))
            {
                FormMain main = StartMain();
                ToolStripMenuItem setting = Menu(main, "mnuSetting");
                // OnDropDownShow fills the setting menu with the port names, and only after that
                // can the port item be clicked.
                Raise(setting, "OnDropDownShow", EventArgs.Empty);
                setting.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == StandInRadio.Port).PerformClick();
                Click(main, "mnuChinese");
                main.Close();
                // Resetting ShareData after closing means the values checked after restart must
                // come from the settings file.
                ShareData.CommPort = "";
                ShareData.English = true;

                FormMain again = StartMain();

                Assert.Equal(StandInRadio.Port, ShareData.CommPort);
                Assert.False(ShareData.English);
                Assert.Equal("文件(&F)", Menu(again, "mnuFile").Text);
                setting = Menu(again, "mnuSetting");
                Raise(setting, "OnDropDownShow", EventArgs.Empty);
                Assert.True(setting.DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == StandInRadio.Port).Checked);
            }
        }

        [Fact]
        public void A_missing_or_unreadable_settings_file_leaves_the_defaults()
        {
            StartMain().Close();
            // "English=perhaps" is not a boolean, and "Port" has no value.
            File.WriteAllText(ShareData.GetIniPath(), "English=perhaps\nPort\n");
            StartMain().Close();
            File.Delete(ShareData.GetIniPath());
            // A directory at the settings path makes reading fail; it is removed before Dispose
            // calls File.Delete on that path, which would fail on a directory.
            Directory.CreateDirectory(ShareData.GetIniPath());
            StartMain().Close();
            Directory.Delete(ShareData.GetIniPath());

            // None of the three starts changed the defaults.
            Assert.True(ShareData.English);
            Assert.Equal("", ShareData.CommPort);
        }
    }
}
