/*
 * Drives the BC1054 plug-in through PlugInHarness against a StandIn playing the BC 1054 script. It
 * checks model and category, a data and diagnostic download, Get and Set Config across all ten K
 * factors, and a password-guarded Clear Alarm. Sending commands, waiting and reading results are
 * borrowed from PlugInBC1060Tests.Run and GetConfig, which return the last Done or Failed reported
 * after the command, or null. Each test owns its own StandIn and harness.
 */
using System.IO;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInBC1054.dll as the host runs it, against the stand-in playing scripts/BC 1054.txt.
    /// </summary>
    public class PlugInBC1054Tests
    {
        /// <summary>
        /// Name is the plug-in name given to the harness. Model is both the expected model and the
        /// script name.
        /// </summary>
        private const string Name = "BC1054";
        private const string Model = "BC 1054";

        [Fact]
        public void Entry_IsABlackCarbonModel_AndRetrievesData()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal(Model, Station.Model);
                Assert.Equal(CategoryTag.BlackCarbon, Station.Category);

                Station.Retrieve("RadioButtonAll", "CheckBoxData", "CheckBoxDiagnostic");
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // The data download leaves four lines.
                Assert.Equal(4, File.ReadAllLines(Path.Combine(Station.DataFolder, UtilityFunc.FileNameData)).Length);
                // The diagnostic file is looked for under ExtensionCSV; Path.ChangeExtension
                // replaces whatever extension FileNameDiagnostic carries.
                string Diagnostic = Path.ChangeExtension(Path.Combine(Station.DataFolder, UtilityFunc.FileNameDiagnostic), UtilityFunc.ExtensionCSV);
                Assert.Equal(3, File.ReadAllLines(Diagnostic).Length);
            }
        }

        [Fact]
        public void GetConfig_FillsAllTenKFactors()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal("Done", PlugInBC1060Tests.GetConfig(Station));
                Assert.Equal("B0542", Station.Find<MaskedTextBox>("SS").Text);
                // K1 and K10 are the two ends of the ten factors.
                Assert.Equal(1.01m, Station.Find<NumericUpDown>("K1").Value);
                Assert.Equal(1.1m, Station.Find<NumericUpDown>("K10").Value);
                Assert.Equal(30m, Station.Find<NumericUpDown>("FTSP").Value);
                Assert.Equal(1, Station.Find<ComboBox>("TCARBON").SelectedIndex);
            }
        }

        [Fact]
        public void GetConfig_OfAnotherModelFails()
        {
            // Only the identity reply is swapped for a BC 1060 one.
            string Script = PlugInHarness.Script(Model).Replace("RV 1 BC 1054, 81054", "RV 1 BC 1060, 81060");
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Null(PlugInBC1060Tests.GetConfig(Station));
                Assert.Contains(Station.MessageBoxTexts, t => t.StartsWith("Get Config Failed"));
            }
        }

        [Fact]
        public void SetConfig_WithThePassword_SendsTheTenthKFactor()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                PlugInBC1060Tests.GetConfig(Station);
                Station.Find<NumericUpDown>("K10").Value = 2.345m;
                Station.Find<ComboBox>("TENA").SelectedIndex = 0;
                // The script accepts 1054 for Set Config.
                Station.Password = "1054";
                Assert.Equal("Done", PlugInBC1060Tests.Run(Station, XmlTag.SetConfig));

                // K10 is reset to 1 so that 2.345 can only come back from the instrument. K9 is
                // expected at 1.09, so a K10 value landing on K9 would fail here.
                Station.Find<NumericUpDown>("K10").Value = 1m;
                Assert.Equal("Done", PlugInBC1060Tests.GetConfig(Station));
                Assert.Equal(2.345m, Station.Find<NumericUpDown>("K10").Value);
                Assert.Equal(1.09m, Station.Find<NumericUpDown>("K9").Value);
                Assert.Equal(0, Station.Find<ComboBox>("TENA").SelectedIndex);
            }
        }

        [Fact]
        public void SetConfig_WithARefusedPassword_ChangesNothing()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                PlugInBC1060Tests.GetConfig(Station);
                Station.Find<NumericUpDown>("K10").Value = 2.345m;
                // 1060 is accepted by the BC 1060 script in its own tests, but this script refuses
                // it.
                Station.Password = "1060";
                Assert.Null(PlugInBC1060Tests.Run(Station, XmlTag.SetConfig));
                Assert.Contains(Station.MessageBoxTexts, t => t.StartsWith("Set Config Failed"));

                Assert.Equal("Done", PlugInBC1060Tests.GetConfig(Station));
                // K10 reads back 1.1, its value from the first Get Config.
                Assert.Equal(1.1m, Station.Find<NumericUpDown>("K10").Value);
            }
        }

        [Fact]
        public void ClearAlarm_AfterConfirmationAndPassword_Clears()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Password = "1054";
                // The return value is not checked. One message box and the Alarms Cleared text
                // show the command went through.
                PlugInBC1060Tests.Run(Station, XmlTag.ClearAlarm);
                Assert.Single(Station.MessageBoxTexts);
                Assert.Contains("Alarms Cleared", Station.TerminalText);
            }
        }
    }
}
