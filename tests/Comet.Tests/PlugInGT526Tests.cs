/*
 * Runs the GT526 plug-in through PlugInHarness against a StandIn instrument that plays the GT-526
 * script. It covers the self-description and retrieving settings and data with the All, New and
 * Last ranges. It also covers clearing memory and stopping on a serial number that differs from
 * the station's. Each test builds and disposes its own instrument and station. Results are read
 * from the dated DataFolder, TerminalText, Replies and the station's DeviceXmlString, after waits
 * that scan only callbacks since the latest command.
 */
using System;
using System.IO;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInGT526.dll as the host runs it, against the stand-in playing
    /// stubs/InstrumentStandIn/scripts/GT-526.txt (plain commands, number-key downloads).
    /// </summary>
    public class PlugInGT526Tests
    {
        /// <summary>
        /// Picks PlugInGT526.dll; the model string GT-526 both names the script and is what the
        /// plug-in must answer.
        /// </summary>
        private const string Name = "GT526";

        [Fact]
        public void Entry_AnswersModelCategoryAndTheRetrievalsItsThreadRuns()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-526")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal("GT-526", Station.Model);
                Assert.Equal(CategoryTag.ParticleCounter, Station.Category);
                Assert.Contains("<RetrieveSettings>", Station.Func);
                Assert.Contains("<RetrieveData>", Station.Func);
                Assert.Contains("<All>", Station.Func);
                Assert.Contains("<New>", Station.Func);
                // All three ranges are offered, and Last takes a record count.
                Assert.Contains("<Last>RecordCount</Last>", Station.Func);
            }
        }

        [Fact]
        public void RetrieveSettingsAndAllData_WritesBothFilesAndTakesTheIdentity()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-526")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // All range with Settings and Data ticked. Replies is the failure message, so a
                // time-out prints the callbacks received.
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                // The settings file starts with the report title and the data file has four lines.
                // Serial number and firmware reach Device.XML through the real TreeNodeControl.
                Assert.StartsWith("GT-526 Settings Report", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameSettings)));
                Assert.Equal(4, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
                Assert.Contains("<SerialNumber>52600123</SerialNumber>", Station.Station.DeviceXmlString);
                Assert.Contains("<Firmware>R2.1</Firmware>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void RetrieveNew_AsksForTheNewRecordsOnly()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-526")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonNew", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                // New yields two lines, a header and one record.
                Assert.Equal(2, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
            }
        }

        [Fact]
        public void RetrieveLast_AsksForTheCountChosen()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-526")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Typed into NumericUpDownLast before the dialog's OK; the file then holds three
                // lines, its first record stamped 10:01.
                Station.RetrieveLast = 2;
                Station.Retrieve("RadioButtonLast", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                string[] Lines = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                Assert.Equal(3, Lines.Length);
                Assert.StartsWith("2024-03-01 10:01", Lines[1]);
            }
        }

        [Fact]
        public void ClearData_ConfirmsWithYAfterThePrompt()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-526")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The plug-in sends Y at the prompt; Memory Cleared and the Done line must both
                // reach the terminal.
                Station.Command(XmlTag.ClearData);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Contains("Memory Cleared", Station.TerminalText);
                Assert.Contains("[ClearDataJob]..Done", Station.TerminalText);
            }
        }

        [Fact]
        public void SerialNumberMismatch_StopsTheRetrieveAndKeepsTheStationsNumber()
        {
            // The station is created with serial number 99999999, which the instrument's 52600123
            // does not match.
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-526")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port, "99999999"))
            {
                Station.Retrieve("RadioButtonAll", "CheckBoxData");
                // The mismatch fails the wake-up step. ErrDeviceInfo is reported, no data file is
                // written, and Device.XML keeps 99999999.
                Assert.Equal("Failed", Station.WaitFor(XmlTag.WakeUpLogger));
                Assert.True(Station.WaitForEnd());

                Assert.Contains("ErrDeviceInfo", Station.Replies);
                Assert.DoesNotContain("NewDeviceInfo", Station.Replies);
                Assert.False(File.Exists(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)));
                Assert.Contains("<SerialNumber>99999999</SerialNumber>", Station.Station.DeviceXmlString);
            }
        }
    }
}
