/*
 * Drives the AutoMetPlus plug-in through PlugInHarness against a StandIn that plays the AUTOMET
 * 500 Series script. Each test checks what the host ends up with: the reported model and category,
 * the offered downloads, data files written, Settings tab controls after Get Config, and terminal
 * text after clears. Each test builds its own StandIn and harness in nested using blocks and hands
 * the StandIn's port to the harness, so tests share no state. Commands go through Run, which looks
 * only at results that arrive after the command is sent. Password-guarded commands set
 * Station.Password before the command that needs it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInAutoMetPlus.dll as the host runs it, against the stand-in playing
    /// scripts/AUTOMET 500 Series.txt (7500 identity, PR downloads, ESC KEY settings, password).
    /// </summary>
    public class PlugInAutoMetPlusTests
    {
        /// <summary>
        /// Name is the plug-in name handed to PlugInHarness. Model is both the model the plug-in
        /// must report and the script name given to PlugInHarness.Script.
        /// </summary>
        private const string Name = "AutoMetPlus";
        private const string Model = "AUTOMET 500 Series";

        /// <summary>
        /// Sends a command as the main window does, waits for the end of its batch and returns the
        /// job's result as the host reports it: Done, or null when it failed.
        /// </summary>
        private static string Run(PlugInHarness Station, XmlTag Command)
        {
            // The message count is taken under a lock on Messages before the command goes out, so
            // Skip(Start) scans only later messages. For example, with 10 messages present and 3
            // arriving, only those 3 are mapped through ResponseValue, and the last Done or Failed
            // among them is returned. If neither appears, the result is null. The WaitForEnd
            // assertion carries Station.Replies as its failure text.
            int Start;
            lock (Station.Messages)
            {
                Start = Station.Messages.Count;
            }
            Station.Command(Command);
            Assert.True(Station.WaitForEnd(), Station.Replies);
            lock (Station.Messages)
            {
                return Station.Messages.Skip(Start)
                    .Select(m => PlugInHarness.ResponseValue(m, Command))
                    .LastOrDefault(v => v == "Done" || v == "Failed");
            }
        }

        [Fact]
        public void Entry_IsAMetModelOfferingItsDownloads()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Model and MET category come from the plug-in as the harness loaded it. Each
                // listed download must appear as an opening element in Station.Func.
                Assert.Equal(Model, Station.Model);
                Assert.Equal(CategoryTag.MET, Station.Category);
                foreach (string Tag in new[] { "RetrieveSettings", "RetrieveData", "RetrieveAlarm", "RetrieveDiagnostic" })
                {
                    Assert.Contains("<" + Tag + ">", Station.Func);
                }
            }
        }

        [Fact]
        public void RetrieveNewAndLast_AskForTheNewRecordsAndTheCountGiven()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port, "A5001"))
            {
                Station.Retrieve("RadioButtonNew", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal(2, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);

                // RetrieveLast is set before the second Retrieve so the Last option carries a
                // count of 2. The asserted line count moves from 2 to 3, which shows the count
                // reached the instrument.
                Station.RetrieveLast = 2;
                Station.Retrieve("RadioButtonLast", "CheckBoxData");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal(3, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
            }
        }

        [Fact]
        public void GetConfig_FillsTheSettingsTab()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal("Done", Run(Station, XmlTag.GetConfig));
                // Combo boxes are checked by SelectedIndex, so these asserts also depend on the
                // order of each box's items.
                Assert.Equal(5m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal("A5001", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal(2, Station.Find<ComboBox>("ST").SelectedIndex);
                Assert.Equal(1, Station.Find<ComboBox>("CU").SelectedIndex);
                Assert.Equal(5, Station.Find<ComboBox>("TPER").SelectedIndex);
                Assert.Equal(100m, Station.Find<NumericUpDown>("TLOAD").Value);
                Assert.Equal(1, Station.Find<ComboBox>("SPOT").SelectedIndex);
                Assert.Equal(35.5m, Station.Find<NumericUpDown>("ASP").Value);
                Assert.Equal(1, Station.Find<ComboBox>("AC").SelectedIndex);
                Assert.Equal(0, Station.Find<ComboBox>("CR").SelectedIndex);
            }
        }

        [Fact]
        public void GetConfig_OfAnotherModelFails()
        {
            // Only the identity reply is swapped for a BC 1060 one, and every other entry stays,
            // so the failure follows from that reply alone.
            string Script = PlugInHarness.Script(Model).Replace("RV 1 AUTOMET 500, 80500", "RV 1 BC 1060, 81060");
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Null here means no Done or Failed arrived for the command; the failure shows up
                // as a message box instead.
                Assert.Null(Run(Station, XmlTag.GetConfig));
                Assert.Contains(Station.MessageBoxTexts, t => t.StartsWith("Get Config Failed"));
            }
        }

        [Fact]
        public void SetConfig_WithThePassword_SendsTheEditedValues()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Get Config first, so the fields not edited below hold the instrument's values
                // when Set Config runs.
                Run(Station, XmlTag.GetConfig);
                Station.Find<ComboBox>("ST").SelectedIndex = 4;
                Station.Find<NumericUpDown>("ASP").Value = 50.5m;
                Station.Find<ComboBox>("CR").SelectedIndex = 1;
                Station.Password = "500";
                Assert.Equal("Done", Run(Station, XmlTag.SetConfig));

                // Get Config again reads back what the instrument now holds.
                Station.Find<ComboBox>("ST").SelectedIndex = 0;
                // The fields are moved off the values just sent, so the asserts below can pass
                // only if Get Config overwrites them.
                Station.Find<NumericUpDown>("ASP").Value = 0m;
                Assert.Equal("Done", Run(Station, XmlTag.GetConfig));
                Assert.Equal(4, Station.Find<ComboBox>("ST").SelectedIndex);
                Assert.Equal(50.5m, Station.Find<NumericUpDown>("ASP").Value);
                Assert.Equal(1, Station.Find<ComboBox>("CR").SelectedIndex);
            }
        }

        [Fact]
        public void SetConfig_WithARefusedPassword_ChangesNothing()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Run(Station, XmlTag.GetConfig);
                Station.Find<ComboBox>("ST").SelectedIndex = 4;
                // The script refuses 9999, while 500 is accepted in the other tests.
                Station.Password = "9999";
                Assert.Null(Run(Station, XmlTag.SetConfig));
                Assert.Contains(Station.MessageBoxTexts, t => t.StartsWith("Set Config Failed"));

                Assert.Equal("Done", Run(Station, XmlTag.GetConfig));
                // ST reads back as 2, the index the first Get Config gave, so the refused Set
                // Config left the instrument unchanged.
                Assert.Equal(2, Station.Find<ComboBox>("ST").SelectedIndex);
            }
        }

        [Fact]
        public void ClearData_AfterConfirmationAndPassword_IsDone()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Password = "500";
                // The return value is not checked. The single message box and the Data Cleared
                // terminal text show the command went through.
                Run(Station, XmlTag.ClearData);
                Assert.Single(Station.MessageBoxTexts);
                Assert.Contains("Data Cleared", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearAlarm_WithThePassword_IsDoneAndWithARefusedOneNot()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Both attempts run against the same instrument. The refused one must leave no
                // Alarms Cleared text, so the text found later comes from the accepted one.
                Station.Password = "9999";
                Run(Station, XmlTag.ClearAlarm);
                Assert.DoesNotContain("Alarms Cleared", Station.TerminalText);

                Station.Password = "500";
                Run(Station, XmlTag.ClearAlarm);
                Assert.Contains("Alarms Cleared", Station.TerminalText);
            }
        }
    }
}
