/*
 * Runs the ESampler plug-in through PlugInHarness against a StandIn playing its model's script. It
 * checks what the plug-in reports to the host, the files its retrievals write for all, new and
 * last records, the Clear commands and the serial number check. Open creates the harness with an
 * optional serial number that is empty by default. With it empty, a retrieval copies the
 * instrument's serial number and location ID into the station's device XML. With a different
 * preset number, the retrieval stops before any file is written and the preset stays in that XML.
 */
using System;
using System.IO;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInESampler.dll as the host runs it, against the stand-in playing
    /// stubs/InstrumentStandIn/scripts/E-Sampler.txt ("?" identity, ESC PF/WF file commands,
    /// number-key data downloads).
    /// </summary>
    public class PlugInESamplerTests
    {
        private const string Name = "ESampler";

        /// <summary>
        /// SerialNumber defaults to empty. The mismatch test passes a number the script never
        /// answers with.
        /// </summary>
        private static PlugInHarness Open(StandIn Instrument, string SerialNumber = "")
        {
            return new PlugInHarness(Name, Instrument.Port, SerialNumber);
        }

        [Fact]
        public void Entry_AnswersModelCategoryAndTheRetrievalsItsThreadRuns()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-Sampler")))
            using (PlugInHarness Station = Open(Instrument))
            {
                Assert.Equal("E-Sampler", Station.Model);
                Assert.Equal(CategoryTag.FilterSampler, Station.Category);
                Assert.Contains("<RetrieveSettings>", Station.Func);
                // Func is compared with CR, LF and spaces removed, so only its elements and text
                // count and not its layout. The expected string is written without spaces for the
                // same reason.
                Assert.Contains("<RetrieveAlarm>True<All>True</All><Last>RecordCount</Last></RetrieveAlarm>", Station.Func.Replace("\r", "").Replace("\n", "").Replace(" ", ""));
                Assert.Contains("<RetrieveData>True<All>True</All><New>True</New><Last>RecordCount</Last></RetrieveData>", Station.Func.Replace("\r", "").Replace("\n", "").Replace(" ", ""));
            }
        }

        [Fact]
        public void RetrieveSettingsAlarmsAndAllData_WritesTheFilesAndTakesTheIdentity()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-Sampler")))
            using (PlugInHarness Station = Open(Instrument))
            {
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxAlarm", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                // The settings file must start with its heading. With this script the alarm and
                // data files have four lines each.
                Assert.StartsWith("E-Sampler Settings", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameSettings)));
                Assert.Equal(4, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameAlarm)).Length);
                Assert.Equal(4, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
                // Both values come from the instrument's reply and are copied into the station's
                // device XML because it was opened with an empty serial number.
                Assert.Contains("<SerialNumber>71234</SerialNumber>", Station.Station.DeviceXmlString);
                Assert.Contains("<LocationID>7</LocationID>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void RetrieveNew_AsksForTheNewRecordsOnly()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-Sampler")))
            using (PlugInHarness Station = Open(Instrument))
            {
                // RadioButtonNew needs no count.
                Station.Retrieve("RadioButtonNew", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                string[] Lines = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                // One leading line and one new record.
                Assert.Equal(2, Lines.Length);
                Assert.StartsWith("2024-03-01 10:00", Lines[1]);
            }
        }

        [Fact]
        public void RetrieveLast_AsksForTheCountChosenOfDataAndAlarms()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-Sampler")))
            using (PlugInHarness Station = Open(Instrument))
            {
                // The same count of 2 applies to both alarms and data.
                Station.RetrieveLast = 2;
                Station.Retrieve("RadioButtonLast", "CheckBoxAlarm", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                string[] Data = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                Assert.Equal(3, Data.Length);
                Assert.StartsWith("2024-03-01 09:00", Data[1]);
                string[] Alarms = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameAlarm));
                Assert.Equal(3, Alarms.Length);
                Assert.Contains("Filter Change", Alarms[1]);
            }
        }

        [Fact]
        public void ClearData_DeletesTheDataFile()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-Sampler")))
            using (PlugInHarness Station = Open(Instrument))
            {
                Station.Command(XmlTag.ClearData);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // F2 C must reach the terminal, and the job must end Done.
                Assert.Contains("F2 C", Station.TerminalText);
                Assert.Contains("[ClearDataJob]..Done", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearAlarm_DeletesTheAlarmFile()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-Sampler")))
            using (PlugInHarness Station = Open(Instrument))
            {
                Station.Command(XmlTag.ClearAlarm);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // The alarm clear sends F3 C and, like the data clear, must end Done.
                Assert.Contains("F3 C", Station.TerminalText);
                Assert.Contains("[ClearAlarmJob]..Done", Station.TerminalText);
            }
        }

        [Fact]
        public void SerialNumberMismatch_StopsTheRetrieveAndKeepsTheStationsNumber()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-Sampler")))
            using (PlugInHarness Station = Open(Instrument, "99999"))
            {
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                // The mismatch shows in the terminal, and the replies carry ErrDeviceInfo.
                Assert.Contains("Serial Number not matched", Station.TerminalText);
                Assert.Contains("ErrDeviceInfo", Station.Replies);
                // Neither file exists, so the retrieval stopped before writing settings or data.
                Assert.False(File.Exists(Path.Combine(Station.DataFolder, UtilityFunc.FileNameSettings)));
                Assert.False(File.Exists(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)));
                // The station keeps its preset number instead of the instrument's.
                Assert.Contains("<SerialNumber>99999</SerialNumber>", Station.Station.DeviceXmlString);
            }
        }
    }
}
