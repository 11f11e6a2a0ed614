/*
 * Drives the BT610 plug-in through PlugInHarness against a StandIn that replays the "BT-610"
 * script, building a fresh pair in every test and disposing both through the using blocks. Each
 * test starts a job in one of two ways: Retrieve, with the names of the dialog's radio button and
 * check boxes, or Command, with an XmlTag. It then waits with WaitForEnd for the job to finish and
 * with WaitFor for one tag's status. Finally it inspects what the job left: files under
 * DataFolder, dialog controls found by name, TerminalText, MessageBoxTexts or the station's
 * DeviceXmlString.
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
    /// PlugInBT610.dll as the host runs it, against the stand-in playing
    /// stubs/InstrumentStandIn/scripts/BT-610.txt (7500 identity and clear, plain-key downloads).
    /// </summary>
    public class PlugInBT610Tests
    {
        /// <summary>
        /// The harness is given this name, while the model the plug-in reports is written
        /// differently ("BT-610"), as the first test checks.
        /// </summary>
        private const string Name = "BT610";

        [Fact]
        public void Entry_AnswersModelCategoryAndTheRetrievalsItsThreadRuns()
        {
            // Script("BT-610") returns the script text that StandIn plays, and the harness
            // connects to the Port that StandIn exposes; using blocks unwind in reverse, so the
            // harness is disposed before the instrument.
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-610")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Model, Category and Func are the plug-in's entry answers; Func is checked as
                // plain text, with each retrieval the plug-in offers appearing as an XML element
                // tag inside it.
                Assert.Equal("BT-610", Station.Model);
                Assert.Equal(CategoryTag.ParticleCounter, Station.Category);
                Assert.Contains("<RetrieveSettings>", Station.Func);
                Assert.Contains("<RetrieveData>", Station.Func);
                Assert.Contains("<RetrieveAlarm>", Station.Func);
            }
        }

        [Fact]
        public void RetrieveSettingsAllDataAndAlarms_WritesTheThreeFiles()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-610")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Retrieve takes the range radio button first, then one check box per kind of
                // download; here all three kinds are taken over the whole record range.
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxData", "CheckBoxAlarm");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // WaitForEnd only shows that the job finished, so the RetrieveData status must
                // separately read Done.
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                Assert.StartsWith("BT-610 Settings", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameSettings)));
                // The same script gives 4 lines for All, 2 for New and 3 for Last, so only the
                // radio button decides how much comes back.
                string[] Data = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                Assert.Equal(4, Data.Length);
                Assert.Contains("over limit", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameAlarm)));

                // The serial number the unit reported is stored in the station's device XML.
                Assert.Contains("<SerialNumber>61000123</SerialNumber>", Station.Station.DeviceXmlString);
            }
        }

        [Fact]
        public void RetrieveNew_AsksForTheNewRecordsOnly()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-610")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonNew", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal(2, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
            }
        }

        [Fact]
        public void RetrieveLast_AsksForTheCountChosen()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-610")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // RetrieveLast is not set here, so the count is whatever the harness holds by
                // default.
                Station.Retrieve("RadioButtonLast", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal(3, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
            }
        }

        [Fact]
        public void GetConfig_ShowsTheUnitsSettings()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-610")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Command queues a single job; once GetConfig reads Done, the config dialog's
                // controls hold the unit's values and Find<T> looks each one up by name.
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));

                Assert.Equal(7m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal("61000123", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal(60m, Station.Find<NumericUpDown>("ST").Value);
                Assert.Equal(1m, Station.Find<NumericUpDown>("SN").Value);
                // PRT is compared by list position, while FS2 is compared by its displayed text.
                Assert.Equal(0, Station.Find<ComboBox>("PRT").SelectedIndex);
                Assert.Equal(200m, Station.Find<NumericUpDown>("FA2").Value);
                Assert.Equal("1.0u", Station.Find<ComboBox>("FS2").Text);
            }
        }

        [Fact]
        public void GetConfig_OfAnotherModelFails()
        {
            // Only the version reply changes, to another model, so a failure can come only from
            // the model check.
            string Script = PlugInHarness.Script("BT-610").Replace("RV 1 BT-610, 80610", "RV 1 BT-620, 80620");
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // This reuses the GetConfig helper from PlugInBC1060Tests and expects null from it
                // for the wrong model.
                Assert.Null(PlugInBC1060Tests.GetConfig(Station));
                // The failure reaches the user as a message box, whose text the harness records in
                // MessageBoxTexts.
                Assert.Contains(Station.MessageBoxTexts, t => t.StartsWith("Get Config Failed"));
            }
        }

        [Fact]
        public void SetConfig_SendsTheEditedValuesAndTheClock()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-610")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The dialog is filled from the unit first, and WaitForEnd ensures that job is
                // over before any control is edited.
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.True(Station.WaitForEnd());

                Station.Find<NumericUpDown>("SN").Value = 5;
                Station.Find<ComboBox>("PRT").SelectedIndex = 1;
                Station.Find<CheckBox>("CheckBoxSyncClock").Checked = true;
                Station.Command(XmlTag.SetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));
                Assert.True(Station.WaitForEnd());
                // The terminal must show a DT command carrying a date and time in yyyy-MM-dd
                // HH:mm:ss form, sent because CheckBoxSyncClock was ticked.
                Assert.Matches(new Regex(@"DT \d{4}-\d\d-\d\d \d\d:\d\d:\d\d"), Station.TerminalText);

                // SN is reset locally to 0, so reading 5 back afterwards proves the value came
                // from the unit and not from the dialog.
                Station.Find<NumericUpDown>("SN").Value = 0;
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.Equal(5m, Station.Find<NumericUpDown>("SN").Value);
                Assert.Equal(1, Station.Find<ComboBox>("PRT").SelectedIndex);
            }
        }

        [Fact]
        public void SerialNumberMismatch_StopsTheRetrieve()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("BT-610")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port, "99999999"))
            {
                Station.Retrieve("RadioButtonAll", "CheckBoxData");
                // The retrieve stops at WakeUpLogger, before any download step runs.
                Assert.Equal("Failed", Station.WaitFor(XmlTag.WakeUpLogger));
                Assert.True(Station.WaitForEnd());

                // No data file is written, and the station keeps its own serial number rather than
                // the unit's.
                Assert.Contains("ErrDeviceInfo", Station.Replies);
                Assert.False(File.Exists(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)));
                Assert.Contains("<SerialNumber>99999999</SerialNumber>", Station.Station.DeviceXmlString);
            }
        }
    }
}
