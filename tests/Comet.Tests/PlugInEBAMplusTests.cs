/*
 * Runs the EBAMplus plug-in through PlugInHarness against a StandIn that plays the script for
 * Model, with a fresh pair for each test and both disposed by using. Each test drives the harness
 * as the host's main window would, by Retrieve or by a command. It then checks the written data
 * files, the settings controls, the message box texts or the terminal text. The config round trips
 * reuse GetConfig and Run from PlugInBC1060Tests, expecting Done on success and null on failure.
 * SetConfig and the Clear commands need Station.Password set before the command is sent.
 */
using System.IO;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInEBAMplus.dll as the host runs it, against the stand-in playing scripts/E-BAM Plus.txt.
    /// </summary>
    public class PlugInEBAMplusTests
    {
        /// <summary>
        /// Name picks the plug-in the harness loads. Model is the string the plug-in must report
        /// and the key passed to PlugInHarness.Script to load the matching script.
        /// </summary>
        private const string Name = "EBAMplus";
        private const string Model = "E-BAM Plus";

        [Fact]
        public void Entry_IsABAMModel_AndRetrievesDataAndAlarms()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal(Model, Station.Model);
                Assert.Equal(CategoryTag.BAM, Station.Category);

                // The radio button asks for all records, and each check box selects one retrieval
                // whose file is read below.
                Station.Retrieve("RadioButtonAll", "CheckBoxSettings", "CheckBoxData", "CheckBoxAlarm");
                // Station.Replies is the assertion's failure message, so a timeout shows what the
                // harness collected.
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Contains("Range 1000", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameSettings)));
                Assert.Equal(3, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
                Assert.Contains("Flow Failure", File.ReadAllText(Path.Combine(Station.DataFolder, UtilityFunc.FileNameAlarm)));
            }
        }

        [Fact]
        public void GetConfig_FillsTheSettingsTab()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Every expected value comes from the script's replies. The SelectedIndex numbers
                // are positions in the lists the plug-in fills, so reordering a list changes them.
                Assert.Equal("Done", PlugInBC1060Tests.GetConfig(Station));
                Assert.Equal(3m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal("P2345", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal(5, Station.Find<ComboBox>("ST").SelectedIndex);
                Assert.Equal(1, Station.Find<ComboBox>("CU").SelectedIndex);
                Assert.Equal(2, Station.Find<ComboBox>("TPER").SelectedIndex);
                Assert.Equal(3, Station.Find<ComboBox>("CR").SelectedIndex);
            }
        }

        [Fact]
        public void GetConfig_OfAnotherModelFails()
        {
            // Swaps the model in the RV reply so the instrument names another model. The search
            // text must match the script line exactly for the swap to happen.
            string Script = PlugInHarness.Script(Model).Replace("RV 1 E-BAM PLUS, 80390", "RV 1 BAM-1020, 80390");
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // A wrong model must fail the job, which gives null, and tell the user through a
                // message box starting with Get Config Failed.
                Assert.Null(PlugInBC1060Tests.GetConfig(Station));
                Assert.Contains(Station.MessageBoxTexts, t => t.StartsWith("Get Config Failed"));
            }
        }

        [Fact]
        public void SetConfig_WithThePassword_SendsTheEditedValues()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                PlugInBC1060Tests.GetConfig(Station);
                Station.Find<NumericUpDown>("ID").Value = 9;
                Station.Find<ComboBox>("ST").SelectedIndex = 2;
                Station.Find<ComboBox>("CR").SelectedIndex = 6;
                // The accepted password is set before the command so the SetConfig job can use it.
                Station.Password = "2020";
                Assert.Equal("Done", PlugInBC1060Tests.Run(Station, XmlTag.SetConfig));

                // CR is reset before reading back, so the 6 asserted below has to come from the
                // instrument and not from the control left as edited.
                Station.Find<ComboBox>("CR").SelectedIndex = 0;
                Assert.Equal("Done", PlugInBC1060Tests.GetConfig(Station));
                Assert.Equal(9m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal(2, Station.Find<ComboBox>("ST").SelectedIndex);
                Assert.Equal(6, Station.Find<ComboBox>("CR").SelectedIndex);
                // CU was never edited, so it still holds the first value read, and SetConfig left
                // untouched fields alone.
                Assert.Equal(1, Station.Find<ComboBox>("CU").SelectedIndex);
            }
        }

        [Fact]
        public void SetConfig_WithARefusedPassword_ChangesNothing()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                PlugInBC1060Tests.GetConfig(Station);
                Station.Find<ComboBox>("CR").SelectedIndex = 6;
                // The script refuses this password.
                Station.Password = "1234";
                Assert.Null(PlugInBC1060Tests.Run(Station, XmlTag.SetConfig));
                Assert.Contains(Station.MessageBoxTexts, t => t.StartsWith("Set Config Failed"));

                Assert.Equal("Done", PlugInBC1060Tests.GetConfig(Station));
                // 3 is the value the first GetConfig read, so the refused SetConfig changed
                // nothing on the instrument.
                Assert.Equal(3, Station.Find<ComboBox>("CR").SelectedIndex);
            }
        }

        [Fact]
        public void ClearData_AfterConfirmationAndPassword_Clears()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Password = "2020";
                // The job result is not checked here. The Data Cleared echo in the terminal is
                // what the test relies on.
                PlugInBC1060Tests.Run(Station, XmlTag.ClearData);
                Assert.Contains("Data Cleared", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearAlarm_WithARefusedPassword_ClearsNothing()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Password = "1234";
                PlugInBC1060Tests.Run(Station, XmlTag.ClearAlarm);
                // Only the absence of the cleared echo is checked. No message box text is
                // asserted.
                Assert.DoesNotContain("Alarms Cleared", Station.TerminalText);
            }
        }
    }
}
