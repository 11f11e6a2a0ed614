/*
 * Runs the GT526S plug-in through PlugInHarness against a StandIn instrument that plays the
 * GT-526S script. It covers the self-description, retrieving All, New and Last, and reading and
 * writing settings. It also covers the choice between the SN and SM fields by firmware, and
 * clearing memory. Two tests cover identity checks: one against a serial number already stored for
 * the station, one against a version reply naming another model. Some tests append rules to the
 * script text. Every wait scans only the callbacks after the latest command, and results are read
 * from DataFolder, the Settings tab, TerminalText and DeviceXmlString.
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
    /// PlugInGT526S.dll as the host runs it, against the stand-in playing
    /// stubs/InstrumentStandIn/scripts/GT-526S.txt (ESC commands, SN or SM by firmware).
    /// </summary>
    public class PlugInGT526STests
    {
        /// <summary>
        /// Name picks PlugInGT526S.dll; Model names the script file and is the model string the
        /// plug-in must answer.
        /// </summary>
        private const string Name = "GT526S";
        private const string Model = "GT-526S";

        [Fact]
        public void Entry_AnswersModelCategoryAndTheRetrievalsItsThreadRuns()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal(Model, Station.Model);
                Assert.Equal(CategoryTag.ParticleCounter, Station.Category);
                Assert.Contains("<RetrieveSettings>", Station.Func);
                Assert.Contains("<RetrieveData>", Station.Func);
                // Last takes a record count, which the Retrieve dialog's NumericUpDownLast
                // supplies.
                Assert.Contains("<Last>RecordCount</Last>", Station.Func);
            }
        }

        [Fact]
        public void RetrieveSettingsAndAllData_WritesBothFilesAndTakesTheIdentity()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // All range with Settings and Data ticked; Replies is the failure message so a
                // time-out shows what came back.
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                // The settings file starts with the report title, and the data file has four
                // lines.
                Assert.StartsWith("GT-526S Settings Report", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameSettings)));
                Assert.Equal(4, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
                // Serial number, location ID and firmware all reach Device.XML through the real
                // TreeNodeControl. The default script therefore reports firmware R1.2, which the
                // SN test below relies on.
                Assert.Contains("<SerialNumber>52600777</SerialNumber>", Station.Station.DeviceXmlString);
                Assert.Contains("<LocationID>005</LocationID>", Station.Station.DeviceXmlString);
                Assert.Contains("<Firmware>R1.2</Firmware>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void RetrieveNew_AsksForTheNewRecordsOnly()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonNew", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                // New gives two lines, a header and one record.
                Assert.Equal(2, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
            }
        }

        [Fact]
        public void RetrieveLast_AsksForTheCountChosen()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Typed into NumericUpDownLast when the dialog opens, before the Last range is
                // picked and OK pressed.
                Station.RetrieveLast = 2;
                Station.Retrieve("RadioButtonLast", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                string[] Lines = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                // Three lines for a count of 2: the first line and two records, the first record
                // stamped 10:01.
                Assert.Equal(3, Lines.Length);
                Assert.StartsWith("2024-03-01 10:01", Lines[1]);
            }
        }

        [Fact]
        public void GetConfig_ShowsTheUnitsSettingsWithSNForNewFirmware()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // With the default script's R1.2 firmware the plug-in shows SN and hides SM.
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));

                Assert.Equal(5m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal("52600777", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal(60m, Station.Find<NumericUpDown>("ST").Value);
                Assert.Equal(200m, Station.Find<NumericUpDown>("FA2").Value);
                // FS2 is read back as the text of the chosen size, and FS1 offers six sizes.
                Assert.Equal("0.7u", Station.Find<ComboBox>("FS2").Text);
                Assert.Equal(6, Station.Find<ComboBox>("FS1").Items.Count);
                Assert.True(Station.Find<CheckBox>("SF").Checked);
                Assert.Equal(1, Station.Find<ComboBox>("SR").SelectedIndex);
                Assert.True(Station.Find<NumericUpDown>("SN").Visible);
                Assert.False(Station.Find<ComboBox>("SM").Visible);
                Assert.Equal(2m, Station.Find<NumericUpDown>("SN").Value);
            }
        }

        [Fact]
        public void GetConfig_OfOldFirmware_UsesSM()
        {
            // The appended lines give a version reply with firmware R0.9 and an SM 1 line. The
            // plug-in must then hide SN and show SM at index 1.
            string Script = PlugInHarness.Script(Model) + "\n\\eRV\\r => GT-526S, 81027 R0.9\\r\\n\nSM 1\n";
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));

                Assert.False(Station.Find<NumericUpDown>("SN").Visible);
                Assert.True(Station.Find<ComboBox>("SM").Visible);
                Assert.Equal(1, Station.Find<ComboBox>("SM").SelectedIndex);
            }
        }

        [Fact]
        public void SetConfig_SendsTheEditedValuesThenDateAndTime()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.True(Station.WaitForEnd());

                Station.Find<NumericUpDown>("FA1").Value = 500;
                // Index 3 of FS1 is read back after the round trip as the text 1.0u.
                Station.Find<ComboBox>("FS1").SelectedIndex = 3;
                Station.Find<ComboBox>("SR").SelectedIndex = 2;
                Station.Find<CheckBox>("SF").Checked = false;
                // SN is editable here because the default firmware makes the SN field the visible
                // one.
                Station.Find<NumericUpDown>("SN").Value = 3;
                Station.Find<CheckBox>("CheckBoxSyncClock").Checked = true;
                Station.Command(XmlTag.SetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));
                Assert.True(Station.WaitForEnd());
                // The clock went as two commands, date then time.
                Assert.Matches(new Regex(@"D \d\d/\d\d/\d\d\s+T \d\d:\d\d:\d\d"), Station.TerminalText);

                // A second GetConfig reads every edited value back from the instrument, not from
                // the form.
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.Equal(500m, Station.Find<NumericUpDown>("FA1").Value);
                Assert.Equal("1.0u", Station.Find<ComboBox>("FS1").Text);
                Assert.Equal(2, Station.Find<ComboBox>("SR").SelectedIndex);
                Assert.False(Station.Find<CheckBox>("SF").Checked);
                Assert.Equal(3m, Station.Find<NumericUpDown>("SN").Value);
            }
        }

        [Fact]
        public void ClearData_ConfirmsWithYAfterThePrompt()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The plug-in answers the instrument's prompt with Y; the terminal then shows
                // Memory Cleared and the Done line.
                Station.Command(XmlTag.ClearData);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Contains("Memory Cleared", Station.TerminalText);
                Assert.Contains("[ClearDataJob]..Done", Station.TerminalText);
            }
        }

        [Fact]
        public void SerialNumberMismatch_StopsTheRetrieveAndKeepsTheStationsNumber()
        {
            // The third argument stores 99999999 as the station's serial number, which differs
            // from the 52600777 the instrument reports.
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port, "99999999"))
            {
                Station.Retrieve("RadioButtonAll", "CheckBoxData");
                // The mismatch surfaces as WakeUpLogger Failed, and the job still ends with its
                // ClosePort.
                Assert.Equal("Failed", Station.WaitFor(XmlTag.WakeUpLogger));
                Assert.True(Station.WaitForEnd());

                // The plug-in reports ErrDeviceInfo and no NewDeviceInfo, writes no data file, and
                // the station's Device.XML keeps the serial number it had.
                Assert.Contains("ErrDeviceInfo", Station.Replies);
                Assert.DoesNotContain("NewDeviceInfo", Station.Replies);
                Assert.False(File.Exists(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)));
                Assert.Contains("<SerialNumber>99999999</SerialNumber>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void OtherModelInTheVersionReply_GivesNoPartNumberOrFirmware()
        {
            // The appended rule makes the version query answer as a GT-526 with part number 80526
            // and firmware R2.1.
            string Script = PlugInHarness.Script(Model) + "\n\\eRV\\r => GT-526, 80526 R2.1\\r\\n\n";
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonNew", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                // The serial number is still taken, but neither the part number nor the firmware
                // from that other model's reply reaches Device.XML.
                Assert.Contains("<SerialNumber>52600777</SerialNumber>", Station.Station.DeviceXmlString);
                Assert.DoesNotContain("R2.1", Station.Station.DeviceXmlString);
                Assert.DoesNotContain("80526", Station.Station.DeviceXmlString);
            }
        }
    }
}
