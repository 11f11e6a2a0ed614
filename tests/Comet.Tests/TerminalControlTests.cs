using System;
using System.Diagnostics;
using System.IO;
using ClassLibraryBase;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// TerminalControl over TCP against the instrument stand-in.
    /// </summary>
    public class TerminalControlTests
    {
        private static TerminalControl Connect(StandIn Instrument)
        {
            ConnectInfoType Info = new ConnectInfoType(ConnectType.TcpIp);
            Info.NetWorkInfo.IpAddress = "127.0.0.1";
            Info.NetWorkInfo.IpPort = Instrument.Port;
            TerminalControl Terminal = new TerminalControl();
            Terminal.SetConnectInfo(Info);
            Assert.True(Terminal.OpenPort(false));
            return Terminal;
        }

        [Fact]
        public void CommandIsAnsweredWithItsExpectedText()
        {
            using (StandIn Instrument = new StandIn("\\eRV\\r => BAM-1020 Rev 3.2\\r\\n\n"))
            using (TerminalControl Terminal = Connect(Instrument))
            {
                Assert.True(Terminal.TalkToLogger("\u001BRV\r", "Rev 3.2", 3000, 300, PortRecordingType.Buffer));
                Assert.Equal("BAM-1020 Rev 3.2\r\n", Terminal.GetPortString());
                // A reply without the expected text is false.
                Assert.False(Terminal.TalkToLogger("\u001BRV\r", "7500", 3000, 300, PortRecordingType.Buffer));
            }
        }

        [Fact]
        public void SilentInstrumentGivesFalseAfterTheFirstByteWait()
        {
            using (StandIn Instrument = new StandIn("# answers nothing\n"))
            using (TerminalControl Terminal = Connect(Instrument))
            {
                Stopwatch Watch = Stopwatch.StartNew();
                Assert.False(Terminal.TalkToLogger("\u001BXX\r", 600, 200, PortRecordingType.Buffer));
                Assert.InRange(Watch.ElapsedMilliseconds, 600, 5000);
                Assert.Equal(string.Empty, Terminal.GetPortString());
            }
        }

        [Fact]
        public void DownloadIsWrittenToTheFile()
        {
            string Csv = "Time,Conc\r\n2024-01-01 00:00,12.5\r\n2024-01-01 01:00,13.0\r\n";
            string Script = "\\eD\\r => " + Csv.Replace("\r", "\\r").Replace("\n", "\\n") + "\n";
            string OutFile = Path.GetTempFileName();
            try
            {
                using (StandIn Instrument = new StandIn(Script))
                using (TerminalControl Terminal = Connect(Instrument))
                {
                    using (FileStream Writer = new FileStream(OutFile, FileMode.Create))
                    {
                        // The download has no "No Data" in it, so only the byte count tells it came.
                        Assert.False(Terminal.TalkToLogger("\u001BD\r", "No Data", 3000, 300, Writer));
                        Assert.Equal(Csv.Length, Terminal.TotalReceivedDataLength);
                    }
                }
                Assert.Equal(Csv, File.ReadAllText(OutFile));
            }
            finally
            {
                File.Delete(OutFile);
            }
        }

        [Fact]
        public void RefusedConnectionFailsAndRaisesOnCommPortFailed()
        {
            System.Net.Sockets.TcpListener Probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            Probe.Start();
            int FreePort = ((System.Net.IPEndPoint)Probe.LocalEndpoint).Port;
            Probe.Stop();

            ConnectInfoType Info = new ConnectInfoType(ConnectType.TcpIp);
            Info.NetWorkInfo.IpAddress = "127.0.0.1";
            Info.NetWorkInfo.IpPort = FreePort;
            using (TerminalControl Terminal = new TerminalControl())
            {
                bool Failed = false;
                Terminal.OnCommPortFailed += (s, e) => Failed = true;
                Terminal.SetConnectInfo(Info);
                Assert.False(Terminal.OpenPort(false));
                Assert.True(Failed);
                Assert.False(Terminal.TalkToLogger("\u001BRV\r", 300, 100));
            }
        }
    }
}
