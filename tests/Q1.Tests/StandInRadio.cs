using System;
using System.Diagnostics;
using System.IO;

namespace Q1.Tests
{
    /// <summary>
    /// The stand-in radio of stubs/radio.py, holding the given memory, on a pseudo-terminal linked
    /// at a name that SerialPort.GetPortNames() lists.
    /// </summary>
    public sealed class StandInRadio : IDisposable
    {
        public const string Port = "/dev/ttyUSB7";

        private readonly string memoryFile = Path.GetTempFileName();
        private readonly Process process;

        public StandInRadio(byte[] memory)
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
            {
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            }
            File.WriteAllBytes(memoryFile, memory);
            ProcessStartInfo start = new ProcessStartInfo("python3",
                "\"" + Path.Combine(stubs, "stubs", "radio.py") + "\" \"" + memoryFile + "\" " + Port);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            // The radio names its port once it is ready.
            process.StandardOutput.ReadLine();
        }

        public byte[] Memory
        {
            get { return File.ReadAllBytes(memoryFile); }
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            File.Delete(Port);
            File.Delete(memoryFile);
        }
    }
}
