/*
 * Drives the channel editor through the main form's menu and checks what typed values do to the
 * stored channel bytes. Each test starts a fresh FormMain, opens the editor with mnuChannel and
 * reaches its controls by name through FormTest helpers. The assertions compare the editor's text
 * with the bytes that Record returns for a channel, so both display and storage are checked after
 * every step.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Q1.Tests
{
    public class ChannelEditTests : FormTest
    {
        private readonly FormMain main;
        private readonly FormChannelEdit editor;

        public ChannelEditTests()
        {
            main = StartMain();
            Click(main, "mnuChannel");
            editor = Child<FormChannelEdit>(main);
        }

        /// <summary>
        /// Looks controls up by name inside the channel editor only.
        /// </summary>
        private T Box<T>(string name) where T : Control
        {
            return Find<T>(editor, name);
        }

        [Fact]
        public void A_receive_frequency_typed_into_an_empty_channel_lands_in_its_record_with_the_defaults()
        {
            // Index 1 selects the second channel, and the bytes are checked with Record(1), so the
            // entry must land in the selected channel.
            Box<ComboBox>("cmbChannel").SelectedIndex = 1;

            Type(Box<TextBox>("txtRxFreq"), "100,125");

            // BCD, least significant byte first, copied to the transmit frequency; no tones,
            // scan add, High power, 25K, scramble on, scramble type 1.
            Assert.Equal(new byte[] { 0x00, 0x25, 0x01, 0x10, 0x00, 0x25, 0x01, 0x10,
                0xFF, 0xFF, 0xFF, 0xFF, 0x80, 0x30, 0xFF, 0xF0 }, Record(1));
            // The transmit box is filled from the receive value and shown with five decimals.
            Assert.Equal("100,12500", Box<TextBox>("txtTxFreq").Text);
            Assert.Equal("High", Box<ComboBox>("cmbTxPower").Text);
        }

        [Fact]
        public void Tones_are_coded_as_DCS_or_CTCSS_clamped_and_read_back()
        {
            Type(Box<TextBox>("txtRxFreq"), "100,125");
            ComboBox decode = Box<ComboBox>("cmbDecode");
            ComboBox encode = Box<ComboBox>("cmbEncode");

            decode.SelectedItem = "D754I";
            encode.SelectedItem = "88,5";
            Assert.Equal(new byte[] { 0xEC, 0xA1, 0x75, 0x03 }, Record(0).Skip(8).Take(4));

            // Lower-case input is normalized to upper case when Enter is pressed.
            PressEnter(decode, "d023n");
            // 300 lies above the highest tone and is clamped to 254,1.
            PressEnter(encode, "300");
            Assert.Equal("D023N", decode.Text);
            Assert.Equal("254,1", encode.Text);
            Assert.Equal(new byte[] { 0x13, 0x20, 0xED, 0x09 }, Record(0).Skip(8).Take(4));

            // 12 lies below the lowest tone and is clamped to 67,0.
            PressEnter(encode, "12");
            Assert.Equal("67,0", encode.Text);
            // An empty decode entry sets its two bytes to 0xFF.
            PressEnter(decode, "");
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x9E, 0x02 }, Record(0).Skip(8).Take(4));

            // Leaving the channel and coming back redisplays it from its stored bytes, so the
            // cleared decode shows as None.
            Box<ComboBox>("cmbChannel").SelectedIndex = 1;
            Box<ComboBox>("cmbChannel").SelectedIndex = 0;
            Assert.Equal("None", decode.Text);
            Assert.Equal("67,0", encode.Text);
        }

        [Fact]
        public void Frequencies_are_clamped_to_the_band_and_stored_to_the_last_digit()
        {
            TextBox rx = Box<TextBox>("txtRxFreq");
            TextBox tx = Box<TextBox>("txtTxFreq");

            // Each out-of-band entry raises exactly one dialog and is replaced by the nearest band
            // edge: 150 becomes 108,00000 and 60 becomes 76,00000.
            Assert.Single(DismissingDialogs(() => Type(rx, "150")));
            Assert.Equal("108,00000", rx.Text);
            Assert.Single(DismissingDialogs(() => Type(tx, "60")));
            Assert.Equal("76,00000", tx.Text);
            Assert.Equal(new byte[] { 0x00, 0x00, 0x80, 0x10, 0x00, 0x00, 0x60, 0x07 }, Record(0).Take(8));

            // 76.0075 times 100000 falls just short of 7600750 in floating point.
            Type(rx, "76,0075");
            Assert.Equal(new byte[] { 0x50, 0x07, 0x60, 0x07 }, Record(0).Take(4));
        }

        [Fact]
        public void Emptied_frequencies_erase_the_transmit_side_or_the_whole_channel()
        {
            Type(Box<TextBox>("txtRxFreq"), "100,125");

            // Emptying only the transmit frequency sets its four bytes to 0xFF and leaves the
            // rest.
            Type(Box<TextBox>("txtTxFreq"), "");
            Assert.Equal(new byte[] { 0x00, 0x25, 0x01, 0x10, 0xFF, 0xFF, 0xFF, 0xFF,
                0xFF, 0xFF, 0xFF, 0xFF, 0x80, 0x30, 0xFF, 0xF0 }, Record(0));

            // Emptying the receive frequency sets all sixteen bytes to 0xFF and disables the
            // decode box.
            Type(Box<TextBox>("txtRxFreq"), "");
            Assert.All(Record(0), b => Assert.Equal(0xFF, b));
            Assert.False(Box<ComboBox>("cmbDecode").Enabled);
        }
    }
}
