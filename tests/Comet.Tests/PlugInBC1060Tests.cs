/*
 * Tests the BC1060 plug-in through PlugInHarness against a StandIn playing the BC 1060 script. It
 * also provides Run and GetConfig, which the BC1054 and BAM1020 tests call. Run records the
 * message count, sends a command, waits for the batch to end, and picks the last Done or Failed
 * among the newer messages only. Config tests run Get Config, edit named controls, run Set Config
 * with a password, then run Get Config again to read the instrument back. Clear tests judge
 * results by message boxes and terminal text, and the Remote test waits for the BC1060 panel to
 * come online.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInBC1060.dll as the host runs it, against the stand-in playing scripts/BC 1060.txt.
    /// </summary>
    public class PlugInBC1060Tests
    {
        /// <summary>
        /// Name is the plug-in name given to the harness. Model is both the expected model and the
        /// script name.
        /// </summary>
        private const string Name = "BC1060";
        private const string Model = "BC 1060";

        /// <summary>
        /// Sends a command as the main window does, waits for the end of its batch and returns the
        /// job's result as the host reports it: Done, or null (a failed Get/Set Config or a Clear
        /// is not reported back; the plug-in shows a message or the terminal shows the reply).
        /// </summary>
        internal static string Run(PlugInHarness Station, XmlTag Command)
        {
            // The count and the scan each take the Messages lock, so messages added between them
            // are all scanned. For example, with 7 present before and 9 after, Skip(7) examines
            // the last 2 messages. LastOrDefault gives null when no Done or Failed is among them.
            int Start;
            lock (Station.Messages)
            {
                Start = Station.Messages.Count;
            }
            Station.Command(Command);
            Assert.True(Station.WaitForEnd(), Station.Replies);
            lock (Station.Messages)
            {
                return Station.Messages.Skip(Start)
                    .Select(m => PlugInHarness.ResponseValue(m, Command))
                    .LastOrDefault(v => v == "Done" || v == "Failed");
            }
        }

        /// <summary>
        /// A shorthand for Get Config, used by the tests of other plug-ins too.
        /// </summary>
        internal static string GetConfig(PlugInHarness Station)
        {
            return Run(Station, XmlTag.GetConfig);
        }

        [Fact]
        public void Entry_IsABlackCarbonModelOfferingItsDownloads()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal(Model, Station.Model);
                Assert.Equal(CategoryTag.BlackCarbon, Station.Category);
                foreach (string Tag in new[] { "RetrieveSettings", "RetrieveData", "RetrieveAlarm", "RetrieveDiagnostic" })
                {
                    // Each download tag must appear as an opening element in the plug-in's
                    // function list.
                    Assert.Contains("<" + Tag + ">", Station.Func);
                }
            }
        }

        [Fact]
        public void GetConfig_FillsTheSettingsTab()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal("Done", GetConfig(Station));
                // Combo boxes are checked by SelectedIndex, so the order of their items matters.
                Assert.Equal(5m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal("R1880", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal(1.25m, Station.Find<NumericUpDown>("K2").Value);
                Assert.Equal(30m, Station.Find<NumericUpDown>("FTSP").Value);
                Assert.Equal(5, Station.Find<ComboBox>("TPER").SelectedIndex);
                Assert.Equal(1, Station.Find<ComboBox>("SPOT").SelectedIndex);
                Assert.Equal(1, Station.Find<ComboBox>("TCARBON").SelectedIndex);
            }
        }

        [Fact]
        public void GetConfig_OfAnotherModelFails()
        {
            // Only the identity reply is swapped for a BC 1054 one.
            string Script = PlugInHarness.Script(Model).Replace("RV 1 BC 1060, 81060", "RV 1 BC 1054, 81054");
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Null(GetConfig(Station));
                Assert.Contains(Station.MessageBoxTexts, t => t.StartsWith("Get Config Failed"));
            }
        }

        [Fact]
        public void SetConfig_WithThePassword_SendsTheEditedValues()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The tab is filled from the instrument first, so Set Config runs with its values
                // plus the three edits.
                GetConfig(Station);
                Station.Find<NumericUpDown>("K2").Value = 1.5m;
                Station.Find<NumericUpDown>("TLOAD").Value = 110;
                Station.Find<ComboBox>("TPER").SelectedIndex = 3;
                // The script accepts 1060; 9999 is refused below.
                Station.Password = "1060";
                Assert.Equal("Done", Run(Station, XmlTag.SetConfig));

                // Get Config again reads back what the instrument now holds.
                Station.Find<NumericUpDown>("K2").Value = 1m;
                // K2 and TPER are moved off the values sent, so the readback must come from the
                // instrument.
                Station.Find<ComboBox>("TPER").SelectedIndex = 0;
                Assert.Equal("Done", GetConfig(Station));
                Assert.Equal(1.5m, Station.Find<NumericUpDown>("K2").Value);
                Assert.Equal(110m, Station.Find<NumericUpDown>("TLOAD").Value);
                Assert.Equal(3, Station.Find<ComboBox>("TPER").SelectedIndex);
            }
        }

        [Fact]
        public void SetConfig_WithARefusedPassword_ChangesNothing()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                GetConfig(Station);
                Station.Find<ComboBox>("TPER").SelectedIndex = 3;
                Station.Password = "9999";
                Assert.Null(Run(Station, XmlTag.SetConfig));
                Assert.Contains(Station.MessageBoxTexts, t => t.StartsWith("Set Config Failed"));

                Assert.Equal("Done", GetConfig(Station));
                // TPER is back at 5, the first Get Config's index, so the refused Set Config
                // changed nothing.
                Assert.Equal(5, Station.Find<ComboBox>("TPER").SelectedIndex);
            }
        }

        [Fact]
        public void ClearData_AfterConfirmationAndPassword_IsDone()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Password = "1060";
                // The result of Run is not checked. The single message box, the confirmation, and
                // the Data Cleared text carry the assertion.
                Run(Station, XmlTag.ClearData);
                Assert.Single(Station.MessageBoxTexts);
                Assert.Contains("Data Cleared", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearAlarm_WithARefusedPassword_Fails()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Password = "9999";
                // With 9999 refused, the terminal must not show Alarms Cleared.
                Run(Station, XmlTag.ClearAlarm);
                Assert.DoesNotContain("Alarms Cleared", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearAlarm_CancelledPassword_QueuesNothing()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Password = null;
                // The reply still says AddToQueue, but no batch is queued: nothing opens the port.
                Station.Command(XmlTag.ClearAlarm);
                // WaitFor is given 3000 as its limit. Null means no OpenPort message was seen, so
                // no batch ran.
                Assert.Null(Station.WaitFor(XmlTag.OpenPort, null, 3000));
            }
        }

        [Fact]
        public void Remote_OpensTheBC1060PanelAndRelaysTheInstrument()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The first Remote opens the panel.
                Station.Command(XmlTag.Remote);
                Control Panel = null;
                // The null-conditional and FirstOrDefault keep the predicate false, not throwing,
                // until the tab exists and holds a control. Panel keeps the last control found for
                // the asserts below.
                Station.Pump(() => (Panel = Station.Find<Control>("TabPageRemtoeControl")?.Controls.Cast<Control>().FirstOrDefault()) != null
                    && ((InterfaceRemoteControl)Panel).DeviceStatus == RemoteControlStatus.ONLINE, 20000);
                // IsType requires exactly BC1060RemoteControl, not a derived type.
                Assert.IsType<BC1060RemoteControl>(Panel);
                Assert.Equal(RemoteControlStatus.ONLINE, ((InterfaceRemoteControl)Panel).DeviceStatus);

                // A second Remote stops the panel and the batch ends.
                Station.Command(XmlTag.Remote);
                Assert.True(Station.WaitForEnd(), Station.Replies);
            }
        }
    }
}
