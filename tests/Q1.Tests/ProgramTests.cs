/*
 * Runs Program Read and Write through ProgramThread against StandInRadio, which serves a
 * 0x800-byte memory kept in a file. The tests check what ends up in ShareData.DataList or in the
 * radio's memory. The thread reports through two events: progress values gather in progress and
 * messages gather in infos. The tests read InfoType as an outcome: 4 after success, 3 after a
 * failure or a cancel, 2 for the retry prompt and 1 for a bad port. Runs are called directly, so
 * each one has finished before its assertions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Q1.Tests
{
    /// <summary>
    /// Program → Read and Write, through ProgramThread as FormMain runs it, against the stand-in
    /// radio.
    /// </summary>
    public class ProgramTests : FormTest
    {
        private readonly List<InfoEventArgs> infos = new List<InfoEventArgs>();
        private readonly List<int> progress = new List<int>();

        private static byte[] Memory(int seed, string password)
        {
            // Seeded random data makes each memory repeatable; the password sits at 0x6F0 to 0x6FF
            // padded with 0xFF, so "1234" gives four character bytes and twelve 0xFF.
            byte[] memory = new byte[0x800];
            new Random(seed).NextBytes(memory);
            for (int i = 0; i < 16; i++)
            {
                memory[0x6F0 + i] = (i < password.Length) ? (byte)password[i] : (byte)0xFF;
            }
            return memory;
        }

        private void Run(string password, bool read)
        {
            Run(NewProgramThread(password), read);
        }

        private ProgramThread NewProgramThread(string password)
        {
            // Tests that have already chosen a port keep it.
            if (ShareData.CommPort == "")
            {
                ShareData.CommPort = StandInRadio.Port;
            }
            ProgramThread programThread = new ProgramThread(new FormMain(), password);
            programThread.OnInfoEvent += (sender, e) =>
            {
                infos.Add(e);
                // Cancel, as the user answers the Retry/Cancel prompt.
                if (e.InfoType == 2)
                {
                    // Stopping from inside the handler ends the retry wait, and the run then
                    // reports InfoType 3.
                    programThread.StopThread();
                }
            };
            programThread.OnProgressEvent += (sender, e) => { lock (progress) { progress.Add(e.Progress); } };
            return programThread;
        }

        private void Run(ProgramThread programThread, bool read)
        {
            // Both lists are cleared here, so a thread reused across runs reports only the latest
            // run.
            infos.Clear();
            progress.Clear();
            if (read)
            {
                programThread.ProgramReadThread();
            }
            else
            {
                programThread.ProgramWriteThread();
            }
        }

        [Fact]
        public void Read_brings_the_radio_memory_into_the_image()
        {
            byte[] memory = Memory(1, "1234");
            // Only the first 0x800 bytes are cleared, so a match can only come from the read.
            Array.Clear(ShareData.DataList, 0, 0x800);

            using (new StandInRadio(memory))
            {
                Run("1234", true);
            }

            Assert.Equal(memory, ShareData.DataList);
            // Read progress ends at the full size, 0x800.
            Assert.Equal(0x800, progress.Last());
            Assert.Equal(4, infos.Single().InfoType);
        }

        [Fact]
        public void Write_stores_the_image_below_0x700_in_the_radio()
        {
            byte[] memory = Memory(2, "1234");
            byte[] image = Memory(3, "5678");
            Array.Copy(image, ShareData.DataList, 0x800);

            using (StandInRadio radio = new StandInRadio(memory))
            {
                Run("1234", false);

                // The radio ends with the image below 0x700 and its own bytes from 0x700 up; the
                // image's password bytes at 0x6F0 are among those written.
                Assert.Equal(image.Take(0x700).Concat(memory.Skip(0x700)), radio.Memory);
            }
            // Write progress ends at 0x700, where writing stops.
            Assert.Equal(0x700, progress.Last());
            Assert.Equal(4, infos.Single().InfoType);
        }

        [Fact]
        public void Each_run_on_one_ProgramThread_starts_again_at_address_0()
        {
            byte[] memory = Memory(6, "1234");
            byte[] image = Memory(7, "5678");
            ProgramThread programThread = NewProgramThread("1234");

            using (StandInRadio radio = new StandInRadio(memory))
            {
                Run(programThread, true);
                Array.Clear(ShareData.DataList, 0, 0x800);
                Run(programThread, true);
                Assert.Equal(memory, ShareData.DataList);
                // The second read's first progress values are 0x10 and 0x20, so it counts 16-byte
                // steps from 0 again instead of going on from the first read.
                Assert.Equal(new[] { 0x10, 0x20 }, progress.Take(2));

                Array.Copy(image, ShareData.DataList, 0x800);
                Run(programThread, false);
                Assert.Equal(image.Take(0x700).Concat(memory.Skip(0x700)), radio.Memory);
                Assert.Equal(4, infos.Single().InfoType);
            }
        }

        [Fact]
        public void Only_the_stored_password_the_manager_password_or_no_stored_password_passes()
        {
            byte[] image = (byte[])ShareData.DataList.Clone();
            using (new StandInRadio(Memory(4, "1234")))
            {
                // A wrong password leaves the image untouched and gives one InfoType 3 with this
                // message.
                Run("4321", true);
                Assert.Equal(image, ShareData.DataList);
                Assert.Equal(3, infos.Single().InfoType);
                Assert.Equal("Password Failure!", infos.Single().Info);

                // The manager password passes even though the stored password is "1234".
                Run(ShareData.cnManagerPassword, true);
                Assert.Equal(4, infos.Single().InfoType);
            }
            using (new StandInRadio(Memory(5, "")))
            {
                // Memory(5, "") leaves all 16 password bytes 0xFF, so any password reads.
                Run("4321", true);
                Assert.Equal(4, infos.Single().InfoType);
                Assert.Equal(Memory(5, ""), ShareData.DataList);
            }
        }

        [Fact]
        public void A_radio_that_does_not_answer_times_out_and_Cancel_ends_the_run()
        {
            // A pseudo-terminal with nobody at its other end.
            ShareData.CommPort = "/dev/ptmx";

            // The port opens but nothing answers, so the timeout raises InfoType 2; the handler
            // cancels and the run ends with 3, carrying the retry text.
            Run("", false);

            Assert.Equal(new[] { 2, 3 }, infos.Select(info => info.InfoType));
            Assert.Equal("Check connection!Retry or cancel?", infos[1].Info);
        }

        [Fact]
        public void A_port_that_cannot_be_opened_asks_for_another()
        {
            ShareData.CommPort = "/dev/ttyUSB-missing";

            // A port that fails to open gives InfoType 1 and then 3, with no retry prompt.
            Run("", true);

            Assert.Equal(new[] { 1, 3 }, infos.Select(info => info.InfoType));
            Assert.Equal("Please reselect the port!", infos[0].Info);
        }
    }
}
