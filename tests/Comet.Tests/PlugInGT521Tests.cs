/*
 * Runs the GT521 plug-in through PlugInHarness against a StandIn instrument that plays the GT-521
 * script. It covers the self-description, retrieving settings and data into a dated folder,
 * reading and writing settings, clearing memory, and the failure paths. Some tests append rules to
 * the script text to change one reply. Every wait goes through WaitFor, which scans only the
 * callbacks after the latest command. The DataFolder, TerminalText and DeviceXmlString of the
 * station are then checked.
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
    /// PlugInGT521.dll as the host runs it, against the stand-in playing
    /// stubs/InstrumentStandIn/scripts/GT-521.txt (single-letter commands, settings as letter+value).
    /// </summary>
    public class PlugInGT521Tests
    {
        /// <summary>
        /// Name picks the DLL (PlugInGT521.dll); Model is both the script's file name and the model
        /// string the plug-in answers, which the first test checks.
        /// </summary>
        private const string Name = "GT521";
        private const string Model = "GT-521";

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
                // Only the All and New ranges are asserted for this model.
                Assert.Contains("<All>", Station.Func);
                Assert.Contains("<New>", Station.Func);
            }
        }

        [Fact]
        public void RetrieveSettingsAndAllData_WritesBothFilesAndTakesTheIdentity()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The Retrieve dialog is answered with All selected and Settings and Data ticked.
                // Station.Replies is passed as the failure message, so a time-out prints the
                // callbacks that did come back.
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // WaitForEnd has already waited past the job, and WaitFor still scans every
                // callback since Retrieve was sent, so the final RetrieveData value is found at
                // once.
                Assert.Equal("Done", Station.WaitFor(XmlTag.RetrieveData));

                Assert.StartsWith("pointers", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameSettings)));
                string[] Lines = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                // Four lines in all: a header beginning with Time, then records, the first stamped
                // 2024-03-01 10:00.
                Assert.Equal(4, Lines.Length);
                Assert.StartsWith("Time", Lines[0]);
                Assert.StartsWith("2024-03-01 10:00", Lines[1]);
                // The identity taken from the instrument reaches the station's Device.XML through
                // the real TreeNodeControl that handles each callback.
                Assert.Contains("<LocationID>07</LocationID>", Station.Station.DeviceXmlString);
                Assert.Contains("<Firmware>1.07</Firmware>", Station.Station.DeviceXmlString);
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

                string[] Lines = File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData));
                // With the New range the file holds just the header and one record, stamped 10:02.
                Assert.Equal(2, Lines.Length);
                Assert.StartsWith("2024-03-01 10:02", Lines[1]);
            }
        }

        [Fact]
        public void GetConfig_ShowsTheSamplingAlarmsAndSizes()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Every expected value below comes from the settings reply in the GT-521 script,
                // as the plug-in places it into its Settings tab controls.
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));

                Assert.Equal(7m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal("1.07", Station.Find<MaskedTextBox>("Version").Text);
                Assert.Equal(100m, Station.Find<NumericUpDown>("ST").Value);
                Assert.Equal(10m, Station.Find<NumericUpDown>("HT").Value);
                Assert.True(Station.Find<CheckBox>("ARR").Checked);
                // Culture-formatted like the label text, so 0.3 and 5.0 match whatever decimal
                // separator the machine uses.
                Assert.Equal(0.3.ToString(), Station.Find<Label>("CS1").Text);
                Assert.Equal(5.0.ToString(), Station.Find<Label>("CS2").Text);
                Assert.Equal(500m, Station.Find<NumericUpDown>("HH1").Value);
                Assert.Equal(300m, Station.Find<NumericUpDown>("H1").Value);
                Assert.Equal(30m, Station.Find<NumericUpDown>("H2").Value);
                Assert.Equal(30m, Station.Find<NumericUpDown>("TA").Value);
                Assert.Equal("deg C", Station.Find<Label>("TemperatureUnit").Text);
            }
        }

        [Fact]
        public void GetConfig_ReadsADoubleHighAlarmWrittenAsTwoWords()
        {
            // Doubled backslashes keep \r and \n as text in the script rather than control
            // characters in the C# string. The appended rule answers s\r with an alarm line
            // spelled hi hi, and the test expects 400 in HH1.
            string Script = PlugInHarness.Script(Model) + "\ns\\r => alarm 1 hi hi 400\\r\\n\n";
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.Equal(400m, Station.Find<NumericUpDown>("HH1").Value);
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
                // The GetConfig job must reach its ClosePort before the fields are changed and
                // SetConfig is sent.
                Assert.True(Station.WaitForEnd());

                Station.Find<NumericUpDown>("ID").Value = 12;
                Station.Find<NumericUpDown>("ST").Value = 60;
                // HH2 was not checked after the first GetConfig; the read-back below shows the new
                // 75 reached the instrument.
                Station.Find<NumericUpDown>("HH2").Value = 75;
                Station.Find<NumericUpDown>("TA").Value = 35;
                Station.Find<CheckBox>("CheckBoxSyncClock").Checked = true;
                Station.Command(XmlTag.SetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));
                Assert.True(Station.WaitForEnd());
                // With CheckBoxSyncClock ticked the clock goes out as a date set line (two digits,
                // two digits, four-digit year) and a time set line with hours and minutes.
                Assert.Matches(new Regex(@"date set \d\d/\d\d/\d{4}"), Station.TerminalText);
                Assert.Matches(new Regex(@"time set \d\d:\d\d"), Station.TerminalText);

                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.Equal(12m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal(60m, Station.Find<NumericUpDown>("ST").Value);
                Assert.Equal(75m, Station.Find<NumericUpDown>("HH2").Value);
                Assert.Equal(35m, Station.Find<NumericUpDown>("TA").Value);
            }
        }

        [Fact]
        public void ClearData_ConfirmsWithYAfterThePrompt()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The plug-in confirms the erase with Y after the instrument's prompt; the
                // terminal then shows data erased and the job ends with Done.
                Station.Command(XmlTag.ClearData);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Contains("data erased", Station.TerminalText);
                Assert.Contains("[ClearDataJob]..Done", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearData_WithoutTheConfirmationPrompt_SendsNoY()
        {
            // The appended rule makes the instrument answer B with busy instead of the
            // confirmation prompt, so the job must end Failed and the erase reply must never
            // appear.
            string Script = PlugInHarness.Script(Model) + "\nB => \\r\\nbusy\\r\\n\n";
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.ClearData);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Contains("[ClearDataJob]..Failed", Station.TerminalText);
                Assert.DoesNotContain("data erased", Station.TerminalText);
            }
        }

        [Fact]
        public void NoWakeUpReply_StopsTheRetrieve()
        {
            // The appended rule makes the instrument answer V with a GT-521 busy line, which the
            // test treats as no wake-up reply.
            string Script = PlugInHarness.Script(Model) + "\nV => \\r\\nGT-521 busy\\r\\n\n";
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Retrieve("RadioButtonAll", "CheckBoxData");
                // Twice the 60000 ms default, leaving time for the wake-up step to give up and
                // report Failed.
                Assert.Equal("Failed", Station.WaitFor(XmlTag.WakeUpLogger, null, 120000));
                Assert.True(Station.WaitForEnd(120000));

                // The retrieve stopped before data, so no data file exists in the dated folder.
                Assert.False(File.Exists(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)));
            }
        }
    }
}
