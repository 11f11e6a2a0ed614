using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDevice;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// The device thread framework as the plug-ins use it: jobs queued on a TerminalDeviceBase0010,
    /// run by its default thread (TerminalThreadBase0010) against the instrument stand-in, and
    /// every status reported back through ThreadResultControl.
    /// </summary>
    public class ThreadFrameworkTests
    {
        /// <summary>
        /// A device control on a shown form, with every report it raises written down (with the
        /// port state at that moment).
        /// </summary>
        private sealed class Station : IDisposable
        {
            public readonly Form Host = new Form();
            public readonly TerminalDeviceBase0010 Device;
            public readonly List<string> Reports = new List<string>();
            public bool ThreadTerminated = false;
            private readonly SynchronizationContext PreviousContext = SynchronizationContext.Current;

            public Station()
            {
                // As on the program's UI thread: the worker's reports come back through the pump.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                Device = new TerminalDeviceBase0010();
                Device.Dock = DockStyle.Fill;
                Host.Controls.Add(Device);
                Host.Show();
                Device.OnJobStatusAvailable += (s, e) =>
                    Reports.Add(e.JobToDo + " " + e.JobStatus + (e.JobStatus == ThreadJobStatusType.Processing ? "" : (Device.PortStatus ? " open" : " closed")));
                Device.OnThreadTerminated += (s, e) => ThreadTerminated = true;
            }

            public void PumpUntil(Func<bool> Condition)
            {
                Stopwatch Watch = Stopwatch.StartNew();
                while (!Condition() && Watch.ElapsedMilliseconds < 20000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }

            public void Dispose()
            {
                if (Device.IsThreadRunning)
                {
                    Device.Disconnect();
                    PumpUntil(() => !Device.IsThreadRunning);
                }
                Host.Close();
                Host.Dispose();
                SynchronizationContext.SetSynchronizationContext(PreviousContext);
            }
        }

        private static ThreadJobControl OpenPortJob(int Port)
        {
            ConnectInfoType Info = new ConnectInfoType(ConnectType.TcpIp);
            Info.NetWorkInfo.IpAddress = "127.0.0.1";
            Info.NetWorkInfo.IpPort = Port;
            ThreadJobControl JobCtrl = new ThreadJobControl(ThreadJobType.OpenPortJob);
            JobCtrl.ConnectInfo = Info;
            return JobCtrl;
        }

        [Fact]
        public void OpenMarkerAndCloseAreEachReportedWithThePortOpenThenClosed()
        {
            using (StandIn Instrument = new StandIn("# answers nothing\n"))
            using (Station Stn = new Station())
            {
                Stn.Device.AddQueue(OpenPortJob(Instrument.Port));
                Stn.Device.AddQueue(new ThreadJobControl(ThreadJobType.RetrieveJobStartDummy));
                Stn.Device.AddQueue(new ThreadJobControl(ThreadJobType.ClosePortJob));
                Stn.PumpUntil(() => Stn.Reports.Count >= 6);

                Assert.Equal(new[]
                {
                    "OpenPortJob Processing", "OpenPortJob Done open",
                    "RetrieveJobStartDummy Processing", "RetrieveJobStartDummy Done open",
                    "ClosePortJob Processing", "ClosePortJob Done closed"
                }, Stn.Reports);
            }
        }

        [Fact]
        public void RefusedPortReportsOpenFailed()
        {
            // A port nobody listens on: the connection is refused.
            TcpListener Probe = new TcpListener(IPAddress.Loopback, 0);
            Probe.Start();
            int FreePort = ((IPEndPoint)Probe.LocalEndpoint).Port;
            Probe.Stop();

            using (Station Stn = new Station())
            {
                Stn.Device.AddQueue(OpenPortJob(FreePort));
                Stn.PumpUntil(() => Stn.Reports.Count >= 2);

                Assert.Equal(new[] { "OpenPortJob Processing", "OpenPortJob Failed closed" }, Stn.Reports);
            }
        }

        [Fact]
        public void ClearQueueJobDropsTheJobsWaitingBehindIt()
        {
            using (Station Stn = new Station())
            {
                // The thread waits on the report of the first job until the UI pumps, so both
                // markers are queued behind ClearQueue by then.
                Stn.Device.AddQueue(new ThreadJobControl(ThreadJobType.ClearQueue));
                Stn.Device.AddQueue(new ThreadJobControl(ThreadJobType.DummyJob));
                Stn.Device.AddQueue(new ThreadJobControl(ThreadJobType.DummyJob));
                Stn.PumpUntil(() => Stn.Reports.Count >= 2);
                // Long enough for a marker left in the queue to be reported.
                Stopwatch Watch = Stopwatch.StartNew();
                Stn.PumpUntil(() => Watch.ElapsedMilliseconds > 500);

                Assert.Equal(new[] { "ClearQueue Processing", "ClearQueue Done closed" }, Stn.Reports);
            }
        }

        [Fact]
        public void DisconnectClosesThePortAndEndsTheThread()
        {
            using (StandIn Instrument = new StandIn("# answers nothing\n"))
            using (Station Stn = new Station())
            {
                Stn.Device.AddQueue(OpenPortJob(Instrument.Port));
                Stn.PumpUntil(() => Stn.Reports.Count >= 2);
                Assert.True(Stn.Device.PortStatus);

                Stn.Device.Disconnect();
                Stn.PumpUntil(() => Stn.ThreadTerminated);

                Assert.True(Stn.ThreadTerminated);
                Assert.False(Stn.Device.IsThreadRunning);
                Assert.False(Stn.Device.PortStatus);
                Assert.Contains("ClosePortJob Done closed", Stn.Reports);
                Assert.Equal("StopThreadLoop Done closed", Stn.Reports.Last());
            }
        }
    }
}
