/*
 * Drives the E705 plug-in through PlugInHarness against a StandIn replaying the "E-705" script,
 * covering the terminal, retrievals, configuration, clearing and the remote panel. A retrieval
 * reads events and data separately. It then writes one CSV export per event, named from the
 * event's start time and holding that event's row plus the data rows inside its span. The Lines
 * and Exports helpers read the resulting files from DataFolder. Some tests set RetrieveLast or
 * RetrieveSince on the harness before Retrieve to choose the range. Others edit the script,
 * removing the event reply or appending a Busy answer, to force failures. Remote is a toggle: the
 * first Command opens the panel and the second one stops it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInE705.dll as the host runs it, against the stand-in playing stubs/.../scripts/E-705.txt:
    /// events come from PR 3, data from PR 1, and each event gets its own export file.
    /// </summary>
    public class PlugInE705Tests
    {
        /// <summary>
        /// The harness is given this name; the plug-in reports its model as "E-705".
        /// </summary>
        private const string Name = "E705";

        /// <summary>
        /// Reads every line of the named file in DataFolder; File.ReadAllLines throws if the file
        /// was never written, so a missing file fails the test.
        /// </summary>
        private static string[] Lines(PlugInHarness Station, string FileName)
        {
            return File.ReadAllLines(Path.Combine(Station.DataFolder, FileName));
        }

        /// <summary>
        /// Returns the bare names of the files ending in FileNameCsvExport, sorted so the array
        /// comparisons below do not depend on the order the directory lists them.
        /// </summary>
        private static string[] Exports(PlugInHarness Station)
        {
            return Directory.GetFiles(Station.DataFolder, "*" + UtilityFunc.FileNameCsvExport).Select(Path.GetFileName).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void Entry_AnswersModelAndAWizardCategory()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-705")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal("E-705", Station.Model);
                // Unlike the particle counters, this model reports the MET category.
                Assert.Equal(CategoryTag.MET, Station.Category);
                // The Retrieve dialog offers data (with its four ranges) and the alarm log.
                Assert.Contains("<RetrieveData>", Station.Func);
                Assert.Contains("<RetrieveAlarm>", Station.Func);
            }
        }

        [Fact]
        public void Terminal_TypedTextReachesTheInstrumentAndThePortCloses()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-705")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // OpenPort must read Done before typing, so the keystrokes go to an open port.
                Station.Command(XmlTag.OpenPort);
                Assert.Equal("Done", Station.WaitFor(XmlTag.OpenPort));
                Station.Type("LEVEL 1.5\r");
                Station.Type("LEVEL\r");
                // The echo, the instrument's answer to the setting, and its answer to the query.
                Station.Pump(() => Regex.Matches(Station.TerminalText, "LEVEL 1.5").Count >= 3, 10000);
                // The count must be exactly 3, so a duplicated echo or reply would also fail the
                // test.
                Assert.Equal(3, Regex.Matches(Station.TerminalText, "LEVEL 1.5").Count);

                // ClosePort must read Done for the port to count as closed.
                Station.Command(XmlTag.ClosePort);
                Assert.Equal("Done", Station.WaitFor(XmlTag.ClosePort));
            }
        }

        [Fact]
        public void RetrieveAll_WritesEventsDataAndOneExportPerEvent()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-705")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Retrieve only queues the job and answers AddToQueue; the files exist only after
                // WaitForEnd.
                Assert.Equal("AddToQueue", PlugInHarness.ResponseValue(Station.Retrieve("RadioButtonAll", "CheckBoxData"), XmlTag.Retrieve));
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                string[] Data = Lines(Station, UtilityFunc.FileNameData);
                // Eight data lines (a header starting "Time," and seven rows) and three event
                // lines come back for the whole range.
                Assert.Equal(8, Data.Length);
                Assert.StartsWith("Time,", Data[0]);
                Assert.Equal(3, Lines(Station, UtilityFunc.FileNameEvtData).Length);

                // One file per event: the event row, then the data rows inside its span.
                Assert.Equal(new[] { "202403011000$Export.CSV", "202403011100$Export.CSV" }, Exports(Station));
                // Each export is named by its event's start as yyyyMMddHHmm followed by
                // FileNameCsvExport; for example, the event starting 2024-03-01 10:00 gives
                // "202403011000".
                string First = File.ReadAllText(Path.Combine(Station.DataFolder, "202403011000" + UtilityFunc.FileNameCsvExport));
                Assert.Contains("2024-03-01 10:15:00,1.2,1.31", First);
                // The 09:45 row falls before the first event, and the 11:00 row with 0.8 belongs
                // to the second event, so neither may appear in the first export.
                Assert.DoesNotContain("09:45", First);
                Assert.DoesNotContain("11:00:00,0.8", First);
                string Second = File.ReadAllText(Path.Combine(Station.DataFolder, "202403011100" + UtilityFunc.FileNameCsvExport));
                Assert.Contains("2024-03-01 11:15:00,0.2,1.37", Second);

                // The station keeps the identity the instrument gave and the last record's time.
                Assert.Contains("<SerialNumber>E7051</SerialNumber>", Station.Station.DeviceXmlString);
                // Only the presence of LastRecUtc is checked, not its value.
                Assert.Contains("<LastRecUtc>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void RetrieveNew_SettingsAlarmAndNewEventsWithTheirData()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-705")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // New is combined with the alarm check box, so the alarm file must hold the unit's
                // "Level high" entry.
                Station.Retrieve("RadioButtonNew", "CheckBoxData", "CheckBoxAlarm");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                // "PR 3 -1" and "PR 1 -1": only the newest event and its data.
                Assert.Equal(2, Lines(Station, UtilityFunc.FileNameEvtData).Length);
                // The three data lines yield a single export, for the 11:00 event.
                Assert.Equal(3, Lines(Station, UtilityFunc.FileNameData).Length);
                Assert.Equal(new[] { "202403011100$Export.CSV" }, Exports(Station));
                Assert.Contains("Level high", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameAlarm)));
            }
        }

        [Fact]
        public void RetrieveLast_ReadsTheDataSpanOfTheLastEvents()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-705")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // RetrieveLast sets the count of events the Last range asks for.
                Station.RetrieveLast = 2;
                Station.Retrieve("RadioButtonLast", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                // "PR 3 2", then "PR 1 20240301100000 20240301111500": from the first start to the
                // last end, so the 09:45 and 10:45 rows outside the events are not asked for.
                string[] Data = Lines(Station, UtilityFunc.FileNameData);
                // Six data lines and two exports, one for each of the two events.
                Assert.Equal(6, Data.Length);
                Assert.Equal(2, Exports(Station).Length);
            }
        }

        [Fact]
        public void RetrieveSince_SendsTheStartToBothReads()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-705")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // RetrieveSince sets the start time used by the "From" range; 11:00 leaves only
                // the second event.
                Station.RetrieveSince = new DateTime(2024, 3, 1, 11, 0, 0);
                Station.Retrieve("RadioButtonFrom", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                // Three data lines and only the 11:00 export are left.
                Assert.Equal(3, Lines(Station, UtilityFunc.FileNameData).Length);
                Assert.Equal(new[] { "202403011100$Export.CSV" }, Exports(Station));
            }
        }

        [Fact]
        public void Retrieve_WithoutEventsFailsAndSplitsNothing()
        {
            // Every script line beginning with the PR 3 rule is removed, so the event read gets no
            // answer while the PR 1 data read still does.
            string Script = string.Join("\n", PlugInHarness.Script("E-705").Split('\n').Where(l => !l.StartsWith("PR 3\\r")));
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonAll", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                // The data read still ran, but with the event read failed nothing is split.
                Assert.True(File.Exists(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)));
                // No export file may exist when the event read has failed.
                Assert.Empty(Exports(Station));
            }
        }

        [Fact]
        public void GetConfig_ShowsSerialAndId_SetConfigSendsTheIdWithTheClock()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-705")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // GetConfig is queued as a job; the dialog holds the unit's serial number and ID
                // only after WaitForEnd and a Done status.
                Assert.Equal("AddToQueue", PlugInHarness.ResponseValue(Station.Command(XmlTag.GetConfig), XmlTag.GetConfig));
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.Equal("E7051", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal(7m, Station.Find<NumericUpDown>("ID").Value);

                // With the sync box ticked the clock follows the ID; an unanswered write fails the job.
                Station.Find<NumericUpDown>("ID").Value = 9m;
                // Ticking the box makes SetConfig send the clock after the ID.
                Station.Find<CheckBox>("CheckBoxSyncClock").Checked = true;
                Station.Command(XmlTag.SetConfig);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));

                // ID is reset locally to 1, so reading 9 back proves the unit kept the written ID.
                Station.Find<NumericUpDown>("ID").Value = 1m;
                Station.Command(XmlTag.GetConfig);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal(9m, Station.Find<NumericUpDown>("ID").Value);
                // After GetConfig the sync box reads unticked again, so a later SetConfig sends
                // the clock only if it is ticked anew.
                Assert.False(Station.Find<CheckBox>("CheckBoxSyncClock").Checked);
            }
        }

        [Fact]
        public void ClearData_AfterTheConfirmationSendsCY()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-705")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // ClearData is queued; the job's end is checked through BatchJobEnd reading Done.
                Assert.Equal("AddToQueue", PlugInHarness.ResponseValue(Station.Command(XmlTag.ClearData), XmlTag.ClearData));
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.BatchJobEnd));
                // Exactly one message box appears, the confirmation, and only then does "C Y" go
                // to the terminal.
                Assert.Single(Station.MessageBoxTexts);
                Assert.Contains("C Y", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearAlarm_AfterTheConfirmationSendsCAY()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-705")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // ClearAlarm follows the same path but must send "CA Y".
                Assert.Equal("AddToQueue", PlugInHarness.ResponseValue(Station.Command(XmlTag.ClearAlarm), XmlTag.ClearAlarm));
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Contains("CA Y", Station.TerminalText);
            }
        }

        [Fact]
        public void Remote_OpensThePanelAfter7500AndStopsOnTheSecondPress()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-705")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The first Remote command starts the session, and RemoteON is awaited in its
                // "Processing" state while the panel connects.
                Station.Command(XmlTag.Remote);
                Assert.Equal("Processing", Station.WaitFor(XmlTag.RemoteON, "Processing"));
                // The panel goes online once the instrument has answered ESC # with 7500.
                Func<bool> Online = () => Station.All<Control>().OfType<InterfaceRemoteControl>().Any(p => p.DeviceStatus == RemoteControlStatus.ONLINE);
                // Pump waits up to 10000 ms for any InterfaceRemoteControl among the harness's
                // controls to report ONLINE.
                Station.Pump(Online, 10000);
                Assert.True(Online());

                // A second Remote command stops the session; the job ends and RemoteOFF reads
                // Done.
                Station.Command(XmlTag.Remote);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.RemoteOFF));
            }
        }

        [Fact]
        public void Remote_WithoutThe7500Answer_Fails()
        {
            // An appended rule answers ESC # with "Busy", so the expected answer never arrives.
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("E-705") + "\n\\e#\\r => Busy\\r\\n\n"))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.Remote);
                // Without the 7500 answer, the session never goes online and RemoteOFF reads
                // Failed.
                Assert.Equal("Failed", Station.WaitFor(XmlTag.RemoteOFF));
            }
        }
    }
}
