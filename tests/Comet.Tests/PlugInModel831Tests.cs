/*
 * Runs the Model831 plug-in through PlugInHarness against a StandIn instrument that plays the
 * Model 831 script, and checks what each job leaves behind. Every test opens its own instrument
 * and harness in nested using blocks, so each starts from a fresh script, port and data folder. A
 * job is started with Retrieve or Command, and WaitFor and WaitForEnd block until the plug-in
 * reports a state or finishes. The tests then read the data files, the station's device XML, the
 * terminal text or the named form controls.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInModel831.dll as the host runs it, against the stand-in playing
    /// stubs/InstrumentStandIn/scripts/Model 831.txt (plain commands, SK1-SK5 K-factors).
    /// </summary>
    public class PlugInModel831Tests
    {
        private const string Name = "Model831";
        private const string Model = "Model 831";

        [Fact]
        public void Entry_AnswersModelCategoryAndTheRetrievalsItsThreadRuns()
        {
            // The instrument is created first because the harness is built on its port, and the
            // using blocks dispose them in reverse order.
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal(Model, Station.Model);
                Assert.Equal(CategoryTag.ParticleCounter, Station.Category);
                // Func is expected to list both retrieval kinds and a Last option tied to
                // RecordCount, which the RadioButtonLast test below relies on.
                Assert.Contains("<RetrieveSettings>", Station.Func);
                Assert.Contains("<RetrieveData>", Station.Func);
                Assert.Contains("<Last>RecordCount</Last>", Station.Func);
                // The names stations of this model were saved under before.
                Assert.Equal("831|AEROCET 831", PlugInHarness.ResponseValue(Station.Send(XmlTag.Query, XmlTag.LegacyModel), XmlTag.LegacyModel));
            }
        }

        [Fact]
        public void RetrieveSettingsAndAllData_WritesBothFilesAndTakesTheIdentity()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Retrieve is given the names of the options to select; here both settings and
                // data are requested for all records.
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxData");
                // Station.Replies is passed as the failure message, so a timeout shows what the
                // plug-in answered.
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                Assert.StartsWith("Settings", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameSettings)));
                // With all records requested the data file has four lines; compare the two lines
                // for new records and three for the last two below.
                Assert.Equal(4, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
                // The identity read from the instrument is written into the station's device XML,
                // not only into the files.
                Assert.Contains("<SerialNumber>83100042</SerialNumber>", Station.Station.DeviceXmlString);
                Assert.Contains("<LocationID>007</LocationID>", Station.Station.DeviceXmlString);
                Assert.Contains("<Firmware>R1.4</Firmware>", Station.Station.DeviceXmlString);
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

                // Only the records the script treats as new are asked for, which leaves two lines
                // against four for a full retrieve.
                Assert.Equal(2, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
            }
        }

        [Fact]
        public void RetrieveLast_AsksForTheCountChosen()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // RetrieveLast is set before Retrieve so the chosen count goes out with the
                // request.
                Station.RetrieveLast = 2;
                Station.Retrieve("RadioButtonLast", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                string[] Lines = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                Assert.Equal(3, Lines.Length);
                // With a count of 2 the file has three lines, and the second line carries the
                // 10:01 timestamp.
                Assert.StartsWith("2024-03-01 10:01", Lines[1]);
            }
        }

        [Fact]
        public void GetConfig_ShowsTheLocationAndKFactors()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));

                // The location 007 from the instrument shows as 7 in the numeric control.
                Assert.Equal(7m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal("83100042", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal("R1.4", Station.Find<MaskedTextBox>("Firmware").Text);
                Assert.Equal(1.00m, Station.Find<NumericUpDown>("SK1").Value);
                Assert.Equal(1.25m, Station.Find<NumericUpDown>("SK2").Value);
                Assert.Equal(3.10m, Station.Find<NumericUpDown>("SK5").Value);
            }
        }

        [Fact]
        public void SetConfig_OnACommaCulturePC_SendsPointDecimalsAndTheClock()
        {
            // The process default culture is swapped for de-DE, which writes a comma as the
            // decimal separator, so threads the plug-in starts use it too; the finally block
            // restores it so other tests keep their culture.
            CultureInfo Previous = CultureInfo.DefaultThreadCurrentCulture;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.GetCultureInfo("de-DE");
            try
            {
                using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
                using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
                {
                    Station.Command(XmlTag.GetConfig);
                    Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                    // The GetConfig job has to end fully before the controls are changed and
                    // SetConfig is sent.
                    Assert.True(Station.WaitForEnd());

                    Station.Find<NumericUpDown>("ID").Value = 12;
                    Station.Find<NumericUpDown>("SK2").Value = 1.75m;
                    Station.Find<CheckBox>("CheckBoxSyncClock").Checked = true;
                    Station.Command(XmlTag.SetConfig);
                    Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));
                    Assert.True(Station.WaitForEnd());
                    // The K-factor must reach the instrument as "1.75" with a point even though
                    // the culture would format it as "1,75".
                    Assert.Contains("SK2 1.75", Station.TerminalText);
                    // With CheckBoxSyncClock checked, a DT command followed by fourteen digits
                    // must appear in the terminal.
                    Assert.Matches(new Regex(@"DT \d{14}"), Station.TerminalText);

                    // Reading the configuration back shows that the instrument kept the values
                    // SetConfig sent.
                    Station.Command(XmlTag.GetConfig);
                    Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                    Assert.Equal(12m, Station.Find<NumericUpDown>("ID").Value);
                    Assert.Equal(1.75m, Station.Find<NumericUpDown>("SK2").Value);
                }
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = Previous;
            }
        }

        [Fact]
        public void ClearData_ConfirmsWithYAfterThePrompt()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.ClearData);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // The text the instrument returns after the confirmation must appear, together
                // with the job's Done line.
                Assert.Contains("Data Cleared", Station.TerminalText);
                Assert.Contains("[ClearDataJob]..Done", Station.TerminalText);
            }
        }

        [Fact]
        public void SerialNumberMismatch_StopsTheRetrieveAndKeepsTheStationsNumber()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port, "99999999"))
            {
                Station.Retrieve("RadioButtonAll", "CheckBoxData");
                // The mismatch is caught at the WakeUpLogger step, before any records are
                // requested.
                Assert.Equal("Failed", Station.WaitFor(XmlTag.WakeUpLogger));
                Assert.True(Station.WaitForEnd());

                Assert.Contains("ErrDeviceInfo", Station.Replies);
                Assert.DoesNotContain("NewDeviceInfo", Station.Replies);
                // No data file is written, and the device XML keeps the station's own number
                // instead of taking the instrument's.
                Assert.False(File.Exists(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)));
                Assert.Contains("<SerialNumber>99999999</SerialNumber>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void OtherModelInTheVersionReply_LeavesTheFirmwareEmpty()
        {
            // A rule is added that answers RV with a Model 532 version reply.
            string Script = PlugInHarness.Script(Model) + "\nRV\\r => Model 532,80532,R9.9\\r\\n\n";
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));

                // The firmware is only taken from a version reply that names this model, while the
                // serial number still comes through as 83100042.
                Assert.Equal(string.Empty, Station.Find<MaskedTextBox>("Firmware").Text);
                Assert.Equal("83100042", Station.Find<MaskedTextBox>("SS").Text);
            }
        }
    }
}
