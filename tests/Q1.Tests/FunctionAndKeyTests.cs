/*
 * Checks that the function and key editors, opened through FormMain's menus, write each choice
 * into ShareData.DataList at a fixed offset from MainSet and repair values they cannot show. Each
 * test acts on a child form's controls and then reads the image bytes directly. A failure
 * therefore points either at how a control maps to its byte or at the reset done when an editor is
 * shown.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Q1.Tests
{
    public class FunctionAndKeyTests : FormTest
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so each test drives its own
        /// FormMain.
        /// </summary>
        private readonly FormMain main = StartMain();

        [Fact]
        public void Function_choices_land_at_their_offsets_from_the_main_settings()
        {
            Click(main, "mnuFunction");
            FormFunction function = Child<FormFunction>(main);

            Find<ComboBox>(function, "cmbTOT").SelectedIndex = 3;
            Find<ComboBox>(function, "cmbSQ").SelectedIndex = 5;
            Find<CheckBox>(function, "chkVox").Checked = true;
            Find<ComboBox>(function, "cmbVoxLevel").SelectedIndex = 9;
            Find<ComboBox>(function, "cmbDtmfTime").SelectedIndex = 7;
            Find<CheckBox>(function, "chkBeep").Checked = true;

            // Offsets 3 and 4 hold 5 and 4 after the TOT and SQ choices, VOX and its level land at
            // 8 and 9, the DTMF time at 12 and the beep flag at 15.
            Assert.Equal(new byte[] { 5, 4 }, ShareData.DataList.Skip(MainSet + 3).Take(2));
            Assert.Equal(new byte[] { 1, 9 }, ShareData.DataList.Skip(MainSet + 8).Take(2));
            Assert.Equal(7, ShareData.DataList[MainSet + 12]);
            Assert.Equal(1, ShareData.DataList[MainSet + 15]);
            // The level box follows the VOX check box and is enabled once VOX is on.
            Assert.True(Find<ComboBox>(function, "cmbVoxLevel").Enabled);
        }

        [Fact]
        public void Function_values_out_of_range_are_reset_when_shown()
        {
            Click(main, "mnuFunction");
            FormFunction function = Child<FormFunction>(main);

            // Init.dat is erased memory: every byte 0xFF.
            Assert.Equal("180", Find<ComboBox>(function, "cmbTOT").Text);
            // Init.dat's 0xFF bytes fit no choice, so the editor rewrites offsets 3 to 9 as 3, 12,
            // 0, 0, 0, 0, 3, and TOT then reads "180".
            Assert.Equal(new byte[] { 3, 12, 0, 0, 0, 0, 3 }, ShareData.DataList.Skip(MainSet + 3).Take(7));
            // The VOX byte is now 0, so the level box stays disabled.
            Assert.False(Find<ComboBox>(function, "cmbVoxLevel").Enabled);
            Assert.Equal("00000", Find<TextBox>(function, "txtDtmfPttId").Text);
        }

        [Fact]
        public void DTMF_IDs_are_padded_to_five_hex_digits_and_bad_ones_zeroed()
        {
            Click(main, "mnuFunction");
            FormFunction function = Child<FormFunction>(main);
            TextBox pttId = Find<TextBox>(function, "txtDtmfPttId");
            TextBox localId = Find<TextBox>(function, "txtDtmfLocalId");

            // Type raises OnLeave, where the editor checks the ID and pads it.
            Type(pttId, "1a");
            Type(localId, "12G");

            // "1a" gains three zeros to reach five digits, and each digit takes one byte from
            // offset 16, giving 1, 10, 0, 0, 0; the non-hex "12G" becomes five zero digits at
            // offsets 21 to 25.
            Assert.Equal("1a000", pttId.Text);
            Assert.Equal("00000", localId.Text);
            Assert.Equal(new byte[] { 1, 10, 0, 0, 0, 0, 0, 0, 0, 0 }, ShareData.DataList.Skip(MainSet + 16).Take(10));
        }

        [Fact]
        public void The_PF1_key_choice_lands_at_byte_13()
        {
            Click(main, "mnuKey");
            ComboBox pf1 = Find<ComboBox>(Child<FormKey>(main), "cmbPF1");

            // The stored byte is not the list index: index 2 writes 0x06 and index 3 writes 0x08.
            pf1.SelectedIndex = 2;
            Assert.Equal(0x06, ShareData.DataList[MainSet + 13]);
            pf1.SelectedIndex = 3;
            Assert.Equal(0x08, ShareData.DataList[MainSet + 13]);
        }

        [Fact]
        public void An_unknown_PF1_byte_is_shown_as_None_and_rewritten()
        {
            // The byte is set before the editor opens, so the editor meets it when it is shown.
            ShareData.DataList[MainSet + 13] = 0x33;

            Click(main, "mnuKey");

            // 0x33 matches no choice, so the box falls back to index 0 and the byte is rewritten
            // as 0xFF.
            Assert.Equal(0, Find<ComboBox>(Child<FormKey>(main), "cmbPF1").SelectedIndex);
            Assert.Equal(0xFF, ShareData.DataList[MainSet + 13]);
        }
    }
}
