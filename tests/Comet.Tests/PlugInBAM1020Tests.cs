/*
 * Drives the BAM1020 plug-in through PlugInHarness against a StandIn playing the BAM-1020 script,
 * and against variants made by editing that script text: older firmware, a unit answering as a
 * 7500, and a report processor. Each variant starts from MenuUnit and either changes the identity
 * reply with string Replace or appends entries, so it keeps all the base script's other replies.
 * Retrieves are started by naming radio buttons and check boxes. Results are then read from files
 * in Station.DataFolder and from Station.DeviceXmlString. Clear tests reuse PlugInBC1060Tests.Run
 * to send and wait, and read outcomes from job statuses collected by RecordJobs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClassLibraryBase;
using ClassLibraryGenericDevice;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInBAM1020.dll as the host runs it, against the stand-in playing scripts/BAM-1020.txt (a
    /// menu unit with firmware 3.2.5) and variants of it: firmware 3.2.3, a 7500 unit with
    /// firmware 7 and the report processor.
    /// </summary>
    public class PlugInBAM1020Tests
    {
        /// <summary>
        /// Name is the plug-in name given to the harness. Model is both the expected model and the
        /// base script name.
        /// </summary>
        private const string Name = "BAM1020";
        private const string Model = "BAM-1020";

        private static string MenuUnit
        {
            // PlugInHarness.Script is called on each access, and Replace returns new strings, so
            // each variant edits its own copy of the text.
            get { return PlugInHarness.Script(Model); }
        }

        /// <summary>
        /// Firmware below 3.2.4: alarms under key 7, 5-minute flow under 6 9.
        /// </summary>
        private static string MenuUnitV323
        {
            get
            {
                // The firmware 3.2.5 becomes 3.2.3. Every entry that starts a line with "9 => " or
                // "7 => " loses that prefix to "#", so "\n7 => X" becomes "\n#X". The appended 7
                // and 9 entries then carry the alarm and flow replies the test looks for. An entry
                // on the very first line has no \n before it and would not be changed. Double
                // backslashes keep \r and \n as escape text inside the script, and the single \n
                // characters end each entry.
                return MenuUnit.Replace("1020-9800 3.2.5", "1020-9800 3.2.3")
                    .Replace("\n9 => ", "\n#").Replace("\n7 => ", "\n#")
                    + "7 => \\r\\nAlarm Log\\r\\n03/01/2024 09:00 Tape Break\\r\\n\n"
                    + "9 => \\r\\nTime,Flow(lpm)\\r\\n03/01/2024 09:55,16.7\\r\\n\n";
            }
        }

        /// <summary>
        /// Firmware 7 that answers ESC # as a 7500: PR commands, ID and SS.
        /// </summary>
        private static string Unit7500
        {
            get
            {
                // The firmware becomes 7.1.0, and entries are appended for ESC #, ID, SS, the PW
                // unlock, CA Y and PR 1. Tests read Y1234, 12 and the PR rows from these lines.
                // The PR 1 reply has a header and two rows.
                return MenuUnit.Replace("1020-9800 3.2.5", "1020-9800 7.1.0")
                    + "\\e#\\r => 7500 Remote\\r\\n\n"
                    + "ID 12\nSS Y1234\n"
                    + "\\ePW 1020\\r => PW UNLOCKED\\r\\n\n"
                    + "\\eCA Y\\r => CA Y\\r\\nAlarms Cleared\\r\\n\n"
                    + "PR 1\\r => Time,Conc(mg/m3)\\r\\n03/01/2024 11:00,0.031\\r\\n03/01/2024 12:00,0.029\\r\\n\n";
            }
        }

        /// <summary>
        /// Records the result of every job the plug-in's thread reports, as "Job:Status".
        /// </summary>
        private static List<string> RecordJobs(PlugInHarness Station)
        {
            // The handler appends under a lock on the list because the plug-in's thread reports
            // the statuses; entries look like "ClearDataJob:Done". It must be attached before the
            // command runs, or statuses raised earlier are not seen.
            List<string> Jobs = new List<string>();
            Station.Find<TerminalDeviceBase>("TerminalDeviceCtrl").OnJobStatusAvailable +=
                (s, e) => { lock (Jobs) { Jobs.Add(e.JobToDo + ":" + e.JobStatus); } };
            return Jobs;
        }

        private static string Read(PlugInHarness Station, string FileName)
        {
            // File.ReadAllText throws if the plug-in did not write the file, so a missing download
            // fails the test here.
            return File.ReadAllText(Path.Combine(Station.DataFolder, FileName));
        }

        [Fact]
        public void Entry_IsABAMModelOfferingItsDownloads()
        {
            using (StandIn Instrument = new StandIn(MenuUnit))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal(Model, Station.Model);
                Assert.Equal(CategoryTag.BAM, Station.Category);
                // Each XmlTag is formatted by name into an opening element and looked up in
                // Station.Func.
                foreach (XmlTag Tag in new[] { XmlTag.RetrieveSettings, XmlTag.RetrieveData, XmlTag.RetrieveAlarm,
                    XmlTag.RetrieveFlowStatics, XmlTag.Retrieve5MinFlow, XmlTag.RetrieveDiagnostic, XmlTag.RetrieveHrConc })
                {
                    Assert.Contains("<" + Tag + ">", Station.Func);
                }
            }
        }

        [Fact]
        public void RetrieveAll_FromAMenuUnit_UsesTheV324Keys()
        {
            using (StandIn Instrument = new StandIn(MenuUnit))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // One All batch with six check boxes writes every file checked below.
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxData", "CheckBoxAlarm",
                    "CheckBoxFlowStatistics", "CheckBox5MinFlow", "CheckBoxDiagnostic");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                Assert.StartsWith("BAM-1020 Settings", Read(Station, UtilityFunc.FileNameSettings));
                string[] Data = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                // Four lines, the first a header starting with "Time,".
                Assert.Equal(4, Data.Length);
                Assert.StartsWith("Time,", Data[0]);
                Assert.Contains("Flow Failure", Read(Station, UtilityFunc.FileNameAlarm));
                Assert.Contains("16.9", Read(Station, UtilityFunc.FileNameFlowStatics));
                Assert.Contains("755", Read(Station, UtilityFunc.FileName5MinFlow));
                // Menu units' diagnostics are kept base64-encoded.
                Assert.Contains("CONC1,CONC2", Base64.Base64Decode(Read(Station, UtilityFunc.FileNameDiagnostic)));
                // The firmware in the device XML is the one given in the script's identity reply.
                Assert.Contains("<Firmware>3.2.5</Firmware>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void RetrieveAlarmsAnd5MinFlow_FromAnOlderMenuUnit_UseTheV323Keys()
        {
            using (StandIn Instrument = new StandIn(MenuUnitV323))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Only the alarm and 5-minute flow downloads are asked for. Tape Break and 09:55
                // appear only in the appended 7 and 9 replies, so passing shows those keys were
                // used.
                Station.Retrieve("RadioButtonAll", "CheckBoxAlarm", "CheckBox5MinFlow");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Contains("Tape Break", Read(Station, UtilityFunc.FileNameAlarm));
                Assert.Contains("09:55", Read(Station, UtilityFunc.FileName5MinFlow));
            }
        }

        [Fact]
        public void RetrieveHrConc_UnlocksAndReducesTheDiagnostics()
        {
            using (StandIn Instrument = new StandIn(MenuUnit))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonAll", "CheckBoxHrConc");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                string[] Rows = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameHrConc));
                // A header plus one reduced row per diagnostic row.
                Assert.Equal(3, Rows.Length);
                Assert.StartsWith("Time,Conc (mg/m3)", Rows[0]);
                // CONC2 unless it is above 0.05, then CONC1.
                Assert.Contains(",0.02,", Rows[1]);
                Assert.Contains(",0.118,", Rows[2]);
            }
        }

        [Fact]
        public void RetrieveData_FromA7500Unit_UsesPRAndReadsTheIdentity()
        {
            using (StandIn Instrument = new StandIn(Unit7500))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonAll", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                string[] Data = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                // Header plus the two rows of the appended PR 1 reply.
                Assert.Equal(3, Data.Length);
                // SerialNumber and LocationID are taken from the appended SS and ID replies.
                Assert.Contains("<SerialNumber>Y1234</SerialNumber>", Station.Station.DeviceXmlString);
                Assert.Contains("<LocationID>12</LocationID>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void Retrieve_FromAnotherSerialNumber_Stops()
        {
            using (StandIn Instrument = new StandIn(Unit7500))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port, "Y0001"))
            {
                Station.Retrieve("RadioButtonAll", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.False(File.Exists(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)));
                Assert.Contains("<SerialNumber>Y0001</SerialNumber>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void RetrieveNew_FromTheReportProcessor_UsesItsCommands()
        {
            // Only the identity reply changes, and an ESC PR 1 -1 entry is appended. The 2-line
            // file asserted below, a header and a 0.029 row, matches that reply.
            string Script = MenuUnit.Replace("RV 1 BAM 1020, 1020-9800 3.2.5", "RV 1 BAM 1020 Report Processor, 80353 1.0")
                + "\\ePR 1 -1\\r => Time,Conc(mg/m3)\\r\\n03/01/2024 12:00,0.029\\r\\n\n";
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonNew", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                string[] Data = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                Assert.Equal(2, Data.Length);
                Assert.Contains("0.029", Data[1]);
            }
        }

        [Fact]
        public void ClearData_OnAMenuUnit_WithThePassword_Completes()
        {
            using (StandIn Instrument = new StandIn(MenuUnit))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Jobs is hooked before the command. PlugInBC1060Tests.Run is used only to send
                // and wait, and the outcome is read from the recorded job status.
                List<string> Jobs = RecordJobs(Station);
                Station.Password = "1020";
                PlugInBC1060Tests.Run(Station, XmlTag.ClearData);
                Assert.Contains("ClearDataJob:Done", Jobs);
            }
        }

        [Fact]
        public void ClearData_OnAMenuUnit_WithARefusedPassword_Fails()
        {
            using (StandIn Instrument = new StandIn(MenuUnit))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                List<string> Jobs = RecordJobs(Station);
                // The script refuses 9999, so the job is reported as Failed.
                Station.Password = "9999";
                PlugInBC1060Tests.Run(Station, XmlTag.ClearData);
                Assert.Contains("ClearDataJob:Failed", Jobs);
            }
        }

        [Fact]
        public void ClearAlarm_IsNotSupportedOnAMenuUnit()
        {
            using (StandIn Instrument = new StandIn(MenuUnit))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                List<string> Jobs = RecordJobs(Station);
                Station.Password = "1020";
                PlugInBC1060Tests.Run(Station, XmlTag.ClearAlarm);
                Assert.Contains("ClearAlarmJob:Failed", Jobs);
                // The phrase is compared after Trim, so its surrounding whitespace need not match
                // the terminal text.
                Assert.Contains(UtilityFunc.PhraseNotSupported.Trim(), Station.TerminalText);
            }
        }

        [Fact]
        public void ClearAlarm_OnA7500Unit_UnlocksAndClears()
        {
            using (StandIn Instrument = new StandIn(Unit7500))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                List<string> Jobs = RecordJobs(Station);
                // 1020 matches the appended PW entry, which unlocks before the CA Y entry clears.
                Station.Password = "1020";
                PlugInBC1060Tests.Run(Station, XmlTag.ClearAlarm);
                Assert.Contains("ClearAlarmJob:Done", Jobs);
            }
        }

        [Fact]
        public void Remote_OnFirmware7_OpensTheGuiPanel()
        {
            using (StandIn Instrument = new StandIn(Unit7500))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The station learns its firmware from the first job.
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings");
                Assert.True(Station.WaitForEnd(), Station.Replies);

                Station.Command(XmlTag.Remote);
                GuiRemoteControl Panel = null;
                // The lambda assigns Panel as it checks, so after Pump returns, Panel holds the
                // last panel found, or null. The two asserts then tell a missing panel apart from
                // one that never went ONLINE within the 20000 limit.
                Station.Pump(() => (Panel = Station.All<GuiRemoteControl>().FirstOrDefault()) != null
                    && Panel.DeviceStatus == RemoteControlStatus.ONLINE, 20000);
                Assert.NotNull(Panel);
                Assert.Equal(RemoteControlStatus.ONLINE, Panel.DeviceStatus);

                // A second Remote closes the panel, and the batch has to end.
                Station.Command(XmlTag.Remote);
                Assert.True(Station.WaitForEnd(), Station.Replies);
            }
        }
    }
}
