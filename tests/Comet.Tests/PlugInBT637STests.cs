/*
 * Drives the BT637S plug-in through PlugInHarness against a StandIn replaying the "BT-637S"
 * script, with a new pair created and disposed in each test. Retrievals go through Retrieve,
 * naming the range radio button and the kind check boxes; GetConfig, SetConfig and ClearData go
 * through Command. Every test waits for the queued job with WaitForEnd and WaitFor before checking
 * anything. It then checks the settings and data files in DataFolder, the config dialog's
 * controls, TerminalText or DeviceXmlString. The last two tests give the station a different
 * serial number or the unit a different model, and both expect the retrieve to stop at
 * WakeUpLogger without writing data.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInBT637S.dll as the host runs it, against the stand-in playing
    /// stubs/InstrumentStandIn/scripts/BT-637S.txt (plain commands, no ESC).
    /// </summary>
    public class PlugInBT637STests
    {
        /// <summary>
        /// The harness is given this name; the model the plug-in reports is "BT-637S".
        /// </summary>
        private const string Name = "BT637S";

        [Fact]
        public void Entry_AnswersModelCategoryAndTheRetrievalsItsThreadRuns()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-637S")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal("BT-637S", Station.Model);
                Assert.Equal(CategoryTag.ParticleCounter, Station.Category);
                Assert.Contains("<RetrieveSettings>", Station.Func);
                Assert.Contains("<RetrieveData>", Station.Func);
                // Func also names what the Last range counts, here RecordCount.
                Assert.Contains("<Last>RecordCount</Last>", Station.Func);
            }
        }

        [Fact]
        public void RetrieveSettingsAndAllData_WritesBothFilesAndTakesTheIdentity()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-637S")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Retrieve returns the response XML, and its Retrieve value must be AddToQueue:
                // the job has only been queued, which is why the test then waits for it to end.
                Assert.Equal("AddToQueue", PlugInHarness.ResponseValue(Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxData"), XmlTag.Retrieve));
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // WaitForEnd alone does not prove the data step succeeded, so RetrieveData must
                // also read Done.
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                // The settings text starts at the model name; what the unit sent before it is cut.
                string Settings = File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameSettings));
                Assert.StartsWith("BT-637S Settings", Settings);
                string[] Data = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                // The data file has a header line starting "Time," followed by three record lines.
                Assert.Equal(4, Data.Length);
                Assert.StartsWith("Time,", Data[0]);

                // The serial number and firmware come from the unit's replies and are stored in
                // the device XML.
                Assert.Contains("<SerialNumber>81029001</SerialNumber>", Station.Station.DeviceXmlString);
                Assert.Contains("<Firmware>R2.0.1</Firmware>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void RetrieveNew_AsksForTheNewRecordsOnly()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-637S")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonNew", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                string[] Data = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                Assert.Equal(2, Data.Length);
                // Data[1] is the first record after the header; with New, only the record at
                // 10:02:00 is returned.
                Assert.StartsWith("2024-03-01 10:02:00,", Data[1]);
            }
        }

        [Fact]
        public void RetrieveLast_AsksForTheCountChosen()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-637S")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonLast", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                // The dialog's count (24) goes out as "4 24".
                string[] Data = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                // Three lines in all, where All returns four and New returns two.
                Assert.Equal(3, Data.Length);
            }
        }

        [Fact]
        public void GetConfig_ShowsTheUnitsSettings()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-637S")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));

                Assert.Equal(7m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal("81029001", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal(60m, Station.Find<NumericUpDown>("ST").Value);
                Assert.Equal(100m, Station.Find<NumericUpDown>("FA1").Value);
                // SM is compared by list position, and SF is a check box that must come back
                // ticked.
                Assert.Equal(1, Station.Find<ComboBox>("SM").SelectedIndex);
                Assert.True(Station.Find<CheckBox>("SF").Checked);
                // The size lists hold the unit's sizes (RZ), and FS2 = 3 selects its fourth size.
                Assert.Equal("1.0u", Station.Find<ComboBox>("FS2").Text);
            }
        }

        [Fact]
        public void SetConfig_SendsTheEditedValuesAndTheClock()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-637S")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The dialog is loaded from the unit, and that job must finish before the edits
                // below are made.
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.True(Station.WaitForEnd());

                // ST and SM are changed and clock sync is ticked, so SetConfig sends the new
                // values and the clock.
                Station.Find<NumericUpDown>("ST").Value = 30;
                Station.Find<ComboBox>("SM").SelectedIndex = 0;
                Station.Find<CheckBox>("CheckBoxSyncClock").Checked = true;
                Station.Command(XmlTag.SetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));
                Assert.True(Station.WaitForEnd());

                // Both the date and the time went out.
                Assert.Matches(new Regex(@"D \d\d/\d\d/\d\d"), Station.TerminalText);
                // This date format differs from the BT-610's single DT command: here the date and
                // the time go out as separate D and T commands.
                Assert.Matches(new Regex(@"T \d\d:\d\d:\d\d"), Station.TerminalText);

                // ST is reset locally to 1, so reading 30 back proves the unit kept the value that
                // was sent.
                Station.Find<NumericUpDown>("ST").Value = 1;
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.Equal(30m, Station.Find<NumericUpDown>("ST").Value);
                Assert.Equal(0, Station.Find<ComboBox>("SM").SelectedIndex);
            }
        }

        [Fact]
        public void ClearData_ConfirmsWithYAfterThePrompt()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-637S")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // ClearData is queued as a single job, and the test waits for it to end.
                Station.Command(XmlTag.ClearData);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // Only the "Data Cleared" text reaching the terminal is checked.
                Assert.Contains("Data Cleared", Station.TerminalText);
            }
        }

        [Fact]
        public void SerialNumberMismatch_StopsTheRetrieve()
        {
            // The stored serial number "99999999" does not match the unit's 81029001.
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-637S")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port, "99999999"))
            {
                // The retrieve fails at WakeUpLogger, writes no data file, and leaves the
                // station's serial number unchanged.
                Station.Retrieve("RadioButtonAll", "CheckBoxData");
                Assert.Equal("Failed", Station.WaitFor(XmlTag.WakeUpLogger));
                Assert.True(Station.WaitForEnd());

                Assert.Contains("ErrDeviceInfo", Station.Replies);
                Assert.False(File.Exists(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)));
                Assert.Contains("<SerialNumber>99999999</SerialNumber>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void OtherModelInTheVersionReply_StopsTheRetrieve()
        {
            // An RV rule is appended that answers with another model, BT-620, and firmware R9.9;
            // the test expects this reply to be the one the plug-in sees.
            string Script = PlugInHarness.Script("BT-637S") + "\nRV\\r => RV 1 BT-620, 81020 R9.9\\r\\n\n";
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // With the model wrong, WakeUpLogger fails even for a New retrieve.
                Station.Retrieve("RadioButtonNew", "CheckBoxData");
                Assert.Equal("Failed", Station.WaitFor(XmlTag.WakeUpLogger));
                Assert.True(Station.WaitForEnd(), Station.Replies);

                // Nothing is taken from the rejected reply: neither the usual serial number nor
                // the R9.9 firmware reaches the device XML, and no data file is written.
                Assert.DoesNotContain("<SerialNumber>81029001</SerialNumber>", Station.Station.DeviceXmlString);
                Assert.DoesNotContain("R9.9", Station.Station.DeviceXmlString);
                Assert.False(File.Exists(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)));
            }
        }
    }
}
