/*
 * Runs the ES405 plug-in through PlugInHarness against a StandIn playing its model's script. It
 * covers what the plug-in reports to the host, the remote panel, the settings round trip, the
 * retrievals and the password-guarded Clear commands. Tests that begin from read settings use
 * GetConfig, which opens a harness, runs GetConfig to its end and hands the still-open harness to
 * the test's using block. The other tests open a bare harness, drive it with Command or Retrieve,
 * and wait with WaitForEnd before checking files, controls or TerminalText. Password must be set
 * on the harness before a Clear command is sent.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInES405.dll as the host runs it, against the stand-in playing
    /// stubs/.../scripts/ES-405.txt: settings ID, ST and SK 1..4, CSV diagnostics, RBAM records,
    /// and the password unlock (ESC PW) before Clear.
    /// </summary>
    public class PlugInES405Tests
    {
        private const string Name = "ES405";

        /// <summary>
        /// Calls PlugInHarness.Script on every access rather than holding the text in a field.
        /// </summary>
        private static string Script
        {
            get { return PlugInHarness.Script("ES-405"); }
        }

        /// <summary>
        /// Both waits are needed: WaitForEnd lets the batch finish, and WaitFor takes the GetConfig
        /// result, which must be Done. The caller owns the returned harness and must dispose it.
        /// </summary>
        private static PlugInHarness GetConfig(StandIn Instrument)
        {
            PlugInHarness Station = new PlugInHarness(Name, Instrument.Port);
            Station.Command(XmlTag.GetConfig);
            Assert.True(Station.WaitForEnd(), Station.Replies);
            Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
            return Station;
        }

        /// <summary>
        /// The retrievals write their files into the harness's DataFolder, so every file check goes
        /// through this path.
        /// </summary>
        private static string DataFile(PlugInHarness Station, string FileName)
        {
            return Path.Combine(Station.DataFolder, FileName);
        }

        [Fact]
        public void Entry_Version2OffersTheRetrievalsAndTheRemotePanel()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal("ES-405", Station.Model);
                Assert.Equal(CategoryTag.Nephelometer, Station.Category);
                // Each tag must appear as an opening element in Func. XmlTagConfigToolNetwork is
                // there only for the default version, as the Version1 test shows by contrast.
                foreach (string Tag in new[] { "RetrieveSettings", "RetrieveAlarm", "RetrieveDiagnostic", "RetrieveData", "RetrieveRBAM", "XmlTagConfigToolNetwork" })
                {
                    Assert.Contains("<" + Tag + ">", Station.Func);
                }

                // Remote acts as a toggle: the first command is answered RemoteON with Processing,
                // and the second RemoteOFF with Done.
                Station.Command(XmlTag.Remote);
                Assert.Equal("Processing", Station.WaitFor(XmlTag.RemoteON, "Processing"));
                // Waits, with 10000 as the limit, until some InterfaceRemoteControl in the harness
                // reports ONLINE, so the second Remote acts on a connected panel.
                Station.Pump(() => Station.All<Control>().OfType<InterfaceRemoteControl>().Any(p => p.DeviceStatus == RemoteControlStatus.ONLINE), 10000);
                Station.Command(XmlTag.Remote);
                Assert.Equal("Done", Station.WaitFor(XmlTag.RemoteOFF));
            }
        }

        [Fact]
        public void Version1_FromUserInitChangesTheFuncAndHasNoRemote()
        {
            // The callback passed to the harness sets the Device's UserInit UserItem Version to 1.
            // That swaps the network config tool in Func for the Bluetooth one and leaves the
            // plug-in without a remote panel.
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port, "",
                Device => Device.UpdateXmlElement(null, new object[] { XmlTag.Device, XmlTag.UserInit, XmlTag.UserItem, "Version" }, 1)))
            {
                Assert.Contains("<XmlTagConfigToolBluetooth>", Station.Func);
                Assert.DoesNotContain("<XmlTagConfigToolNetwork>", Station.Func);

                Station.Command(XmlTag.Remote);
                // With no remote support, no Processing answer arrives within 3000, so WaitFor
                // returns null.
                Assert.Null(Station.WaitFor(XmlTag.RemoteON, "Processing", 3000));
                Assert.Empty(Station.All<Control>().OfType<InterfaceRemoteControl>());
            }
        }

        [Fact]
        public void GetConfig_ShowsIdSampleTimeAndKFactors()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = GetConfig(Instrument))
            {
                // The expected values are the ones the script answers with.
                Assert.Equal(3m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal("S4051", Station.Find<MaskedTextBox>("SS").Text);
                // ST is checked by its text rather than its index, so this line does not depend on
                // the list's order.
                Assert.Equal("5 Min.s", Station.Find<ComboBox>("ST").Text);
                Assert.Equal(1.05m, Station.Find<NumericUpDown>("PM1").Value);
                Assert.Equal(1.1m, Station.Find<NumericUpDown>("PM2_5").Value);
                Assert.Equal(1.2m, Station.Find<NumericUpDown>("PM10").Value);
            }
        }

        [Fact]
        public void SetConfig_SendsIdSampleTimeAndKFactorsThatGetConfigThenShows()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = GetConfig(Instrument))
            {
                // The edits cover a whole number, a list choice and a decimal, so the round trip
                // exercises each kind of control.
                Station.Find<NumericUpDown>("ID").Value = 12m;
                Station.Find<ComboBox>("ST").SelectedIndex = 3;
                Station.Find<NumericUpDown>("PM4").Value = 0.85m;

                Station.Command(XmlTag.SetConfig);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));

                // PM4 is zeroed before reading back, so the 0.85 asserted below must come from the
                // instrument's answer.
                Station.Find<NumericUpDown>("PM4").Value = 0m;
                Station.Command(XmlTag.GetConfig);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal(12m, Station.Find<NumericUpDown>("ID").Value);
                // SelectedIndex 3, set above, reads back as the item 15 Min.s.
                Assert.Equal("15 Min.s", Station.Find<ComboBox>("ST").Text);
                Assert.Equal(0.85m, Station.Find<NumericUpDown>("PM4").Value);
            }
        }

        [Fact]
        public void RetrieveAll_WritesEveryOfferedFile()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Asks for all records of five retrievals. Each one writes its own file, checked
                // below.
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxAlarm", "CheckBoxDiagnostic", "CheckBoxData", "CheckBoxRBAM");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                Assert.Contains("Sample Time 5 min", File.ReadAllText(DataFile(Station, UtilityFunc.FileNameSettings)));
                Assert.Contains("Flow low", File.ReadAllText(DataFile(Station, UtilityFunc.FileNameAlarm)));
                // The diagnostics come as CSV, so their file takes the CSV extension.
                Assert.Equal(3, File.ReadAllLines(DataFile(Station, Path.ChangeExtension(UtilityFunc.FileNameDiagnostic, UtilityFunc.ExtensionCSV))).Length);
                Assert.Equal(3, File.ReadAllLines(DataFile(Station, UtilityFunc.FileNameData)).Length);
                Assert.Equal(4, File.ReadAllLines(DataFile(Station, UtilityFunc.FileNameRBAM)).Length);
            }
        }

        [Fact]
        public void RetrieveRbamLast_ReadsTheLastRecords()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // RetrieveLast is the count that RadioButtonLast uses.
                Station.RetrieveLast = 2;
                Station.Retrieve("RadioButtonLast", "CheckBoxRBAM");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                string[] Rbam = File.ReadAllLines(DataFile(Station, UtilityFunc.FileNameRBAM));
                // The file holds the two requested records plus one leading line, so Rbam[1] is
                // the first of the two.
                Assert.Equal(3, Rbam.Length);
                Assert.StartsWith("2024-06-01 01:00:00,102", Rbam[1]);
            }
        }

        [Fact]
        public void ClearData_UnlocksWithThePasswordThenClears()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The accepted password is set before the command, because the job unlocks with it
                // before the clear.
                Station.Password = "4050";
                Station.Command(XmlTag.ClearData);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // C Y in the terminal shows that the clear step ran after the unlock.
                Assert.Contains("C Y", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearAlarm_UnlocksWithThePasswordThenClears()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Password = "4050";
                Station.Command(XmlTag.ClearAlarm);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Contains("CA Y", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearData_RefusedPasswordClearsNothing()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // A refused password stops the job before the clear, but the batch still ends, so
                // WaitForEnd is still expected to succeed.
                Station.Password = "1111";
                Station.Command(XmlTag.ClearData);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.DoesNotContain("C Y", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearData_CancelledPromptQueuesNothing()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // With Password null, no BatchJobEnd arrives within 3000 and WaitFor returns null,
                // showing that no job ran.
                Station.Password = null;
                Station.Command(XmlTag.ClearData);
                Assert.Null(Station.WaitFor(XmlTag.BatchJobEnd, null, 3000));
            }
        }
    }
}
