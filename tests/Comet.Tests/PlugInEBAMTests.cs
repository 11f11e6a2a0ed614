/*
 * Drives the EBAM plug-in through PlugInHarness against a StandIn replaying the "E-BAM" script.
 * Some tests use Script7500 instead, which appends rules that answer ESC # with 7500 and add a PR
 * 1 data reply. The tests check the entry answers, full and New retrievals from the plain script,
 * and a full retrieval from the extended script, reading the results from DataFolder and
 * DeviceXmlString. Comparing the data files from the two scripts shows which command set the
 * plug-in chose after the ESC # answer.
 */
using System.IO;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInEBAM.dll as the host runs it, against the stand-in playing scripts/E-BAM.txt (an
    /// older unit) or that script with a 7500 answer to ESC #.
    /// </summary>
    public class PlugInEBAMTests
    {
        /// <summary>
        /// Name is given to the harness, and Model is both the script name and the model the
        /// plug-in must report.
        /// </summary>
        private const string Name = "EBAM";
        private const string Model = "E-BAM";

        /// <summary>
        /// A newer unit: answers ESC # as a 7500 and downloads with the PR commands.
        /// </summary>
        private static string Script7500
        {
            get
            {
                // Appends an ESC # rule answering 7500, an ESC RV version rule, ID and SS lines,
                // and a PR 1 rule returning a header and two records at 11:00 and 12:00.
                return PlugInHarness.Script(Model)
                    + "\\e#\\r => 7500 Remote\\r\\n\n"
                    + "\\eRV\\r => RV 1 E-BAM, 80500 R3.1\\r\\n\n"
                    + "ID 4\nSS 8123\n"
                    + "PR 1\\r => Time,ConcRT(mg/m3),Flow(lpm)\\r\\n2024-03-01 11:00:00,0.030,16.7\\r\\n2024-03-01 12:00:00,0.031,16.7\\r\\n\n";
            }
        }

        [Fact]
        public void Entry_IsABAMModelOfferingItsDownloads()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal(Model, Station.Model);
                Assert.Equal(CategoryTag.BAM, Station.Category);
                // Each of the four download kinds must appear as an element tag in Func.
                foreach (string Tag in new[] { "RetrieveSettings", "RetrieveData", "RetrieveAlarm", "RetrieveDiagnostic" })
                {
                    Assert.Contains("<" + Tag + ">", Station.Func);
                }
            }
        }

        [Fact]
        public void RetrieveAll_FromAnOlderUnit_UsesItsOwnCommands()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // All five check boxes are ticked over the whole range, so settings, data, alarm
                // and diagnostic files must all be written.
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxData", "CheckBoxAlarm", "CheckBoxDiagnostic");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                // The settings file must include the serial number 8123, the data file a header
                // and three rows, and the alarm and diagnostic files the unit's entries.
                Assert.Contains("SerialNum, 8123", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameSettings)));
                string[] Data = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                Assert.Equal(4, Data.Length);
                Assert.StartsWith("Time,", Data[0]);
                Assert.Contains("Flow Failure", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameAlarm)));
                Assert.Contains("Temp 24.1", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameDiagnostic)));
            }
        }

        [Fact]
        public void RetrieveNew_FromAnOlderUnit_ReadsTheNewRecords()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonNew", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                string[] Data = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                Assert.Equal(2, Data.Length);
                // Data[1] is the only record after the header, the one at 10:00.
                Assert.StartsWith("2024-03-01 10:00:00", Data[1]);
            }
        }

        [Fact]
        public void RetrieveAll_FromA7500Unit_UsesThePRCommandsAndItsIdentity()
        {
            using (StandIn Instrument = new StandIn(Script7500))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Three lines means the header plus the two records from the appended PR 1 reply.
                Station.Retrieve("RadioButtonAll", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                string[] Data = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                Assert.Equal(3, Data.Length);
                // Data[2] is the 12:00 record, which only the PR 1 reply supplies, so the data
                // came through the PR command.
                Assert.StartsWith("2024-03-01 12:00:00", Data[2]);
                Assert.Contains("<SerialNumber>8123</SerialNumber>", Station.Station.DeviceXmlString);
            }
        }
    }
}
