/*
 * Opens the main window end to end on a throwaway project. Open starts a StandIn playing the
 * model's script and writes a station folder holding one data record and a Device.XML that points
 * at the StandIn's port. It then shows the window and selects the station in its tree. The Answer
 * timer sets OK on every visible modal form, so dialogs that the buttons open close by themselves
 * while Pump runs the message loop. Tests press tool strip buttons, wait with Pump on their
 * Enabled or Checked state, then assert. Dispose clears the tree, disposes the window and StandIn,
 * deletes the test project's data and registers again the project that was current before.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClassLibraryBase;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// The main window as the program opens it, on a project folder of its own holding one station
    /// on the instrument stand-in, its tool strip pressed as a user presses it. Every dialog is
    /// answered OK (the Retrieve dialog with the station's last choice, Settings).
    /// </summary>
    public class CometMainTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the project registered
        /// before the test switches it, and Dispose registers them again.
        /// </summary>
        private readonly string Company = RegistryLibrary.CompanyName;
        private readonly string Project = RegistryLibrary.ProjectName;
        /// <summary>
        /// A WinForms timer ticks only while messages are pumped, in Pump or inside a dialog's own
        /// modal loop, which is where it has to answer.
        /// </summary>
        private readonly System.Windows.Forms.Timer Answer = new System.Windows.Forms.Timer();
        private StandIn Instrument;
        private Comet2.CometMain Window;
        private ToolStrip Tools;
        private string DataFolder;

        public CometMainTests()
        {
            RegistryLibrary.RegisterProject("RenbeFen", "Comet.Tests", ProjectDataBase.None, new string[0]);
            CometSystemTreeTests.RegisterPlugIns();
            Answer.Interval = 50;
            Answer.Tick += (s, e) =>
            {
                // Copied with ToList because setting DialogResult closes the form and changes
                // OpenForms while it is being read.
                foreach (Form F in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    F.DialogResult = DialogResult.OK;
            };
            Answer.Start();
        }

        private void Open(string Model, string SerialNumber)
        {
            Instrument = new StandIn(PlugInHarness.Script(Model));
            string Station = Path.Combine(DirectoryFunc.GetProjectDataFolder(Model, true), "Lab-20240101120000");
            DataFolder = Path.Combine(Station, "2024", "03", "01 10-00-00");
            Directory.CreateDirectory(DataFolder);
            File.WriteAllText(Path.Combine(DataFolder, UtilityFunc.FileNameData), "Time,Value\r\n2024-03-01 10:00:00,1\r\n");
            // SerialNumber comes from the test so a mismatch with the instrument can be provoked;
            // the empty RetrieveSettings is the last choice the Retrieve dialog reopens with.
            File.WriteAllText(Path.Combine(Station, "Device.XML"),
                "<Root><Device><Model>" + Model + "</Model><StationName>Lab</StationName><SerialNumber>" + SerialNumber + "</SerialNumber>" +
                "<Connection><ConnectCategoryType>Local</ConnectCategoryType><ConnectType>TcpIp</ConnectType>" +
                "<IpAddress>127.0.0.1</IpAddress><IpPort>" + Instrument.Port + "</IpPort></Connection>" +
                "<LastRetrieve><RetrieveSettings /></LastRetrieve></Device></Root>");

            Window = new Comet2.CometMain();
            Window.Show();
            Tools = (ToolStrip)Window.Controls.Find("ToolStripMain", false)[0];
            Tree.SearchMasterTree(Station);
            // Retrieve turning enabled marks that the station selection has been taken up.
            Pump(() => Button("ButtonRetrieve").Enabled);
        }

        private CometSystemTree Tree
        {
            get { return (CometSystemTree)Window.Controls.Find("SystemTree", true)[0]; }
        }

        private ToolStripItem Button(string Name)
        {
            return Tools.Items[Name];
        }

        /// <summary>
        /// Runs at least one pass; on timeout it returns without failing, so callers assert the
        /// state themselves afterwards.
        /// </summary>
        private static void Pump(Func<bool> Condition, int TimeoutMs = 60000)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (!Condition() && Watch.ElapsedMilliseconds < TimeoutMs);
        }

        private static Control FindControl(Control Parent, Func<Control, bool> Match)
        {
            foreach (Control C in Parent.Controls)
            {
                // Depth-first, so the first match in control order is returned, or null when none
                // matches.
                Control Found = Match(C) ? C : FindControl(C, Match);
                if (Found != null)
                    return Found;
            }
            return null;
        }

        public void Dispose()
        {
            Answer.Stop();
            if (Window != null)
            {
                // Disposed without FormClosing, which also closes the MQTT reporter that the
                // later tests post through.
                Tree.Clear();
                Window.Dispose();
            }
            if (Instrument != null)
                Instrument.Dispose();
            // A folder still in use is left behind rather than failing the test.
            try { Directory.Delete(DirectoryFunc.GetProjectDataFolder(string.Empty, false), true); } catch { }
            RegistryLibrary.RegisterProject(Company, Project, ProjectDataBase.None, new string[0]);
        }

        [Fact]
        public void JobStartedFromTheDataView_RunsAndFreesTheActionsWhenItFails()
        {
            // The station's serial number is not the instrument's, so the wake-up fails and the
            // host drops the rest of the job with its end marker.
            Open("GT-526", "99999999");
            Tree.SearchMasterTree(DataFolder);
            Control Grid = null;
            // Selecting the data folder opens the data view; its grid must be shown and focused so
            // Retrieve starts from there.
            Pump(() => ((Grid = FindControl(Window, c => c is DataGridView)) != null) && Grid.Visible);
            Grid.Focus();
            Pump(() => Grid.Focused, 2000);

            Button("ButtonRetrieve").PerformClick();
            // First the button must go off, showing the job started, then come back on or the
            // window be disposed.
            Pump(() => !Button("ButtonRetrieve").Enabled, 10000);
            Pump(() => Button("ButtonRetrieve").Enabled || Window.IsDisposed);

            Assert.False(Window.IsDisposed);
            Assert.True(Window.Visible);
            Assert.True(Button("ButtonRetrieve").Enabled);
            Assert.True(Button("ButtonGetConfig").Enabled);
        }

        [Fact]
        public void RemoteControl_IsSwitchedOffWithItsOwnButton()
        {
            Open("E-705", "E7051");

            ToolStripButton Remote = (ToolStripButton)Button("ButtonRemote");
            Remote.PerformClick();
            Pump(() => Remote.Checked);
            Assert.True(Remote.Checked);
            Assert.True(Remote.Enabled);

            // The panel takes the button once the instrument has answered it.
            Pump(() => ((FindControl(Window, c => c is InterfaceRemoteControl) as InterfaceRemoteControl).DeviceStatus == RemoteControlStatus.ONLINE));
            Remote.PerformClick();
            Pump(() => !Remote.Checked);
            Assert.False(Remote.Checked);
        }
    }
}
