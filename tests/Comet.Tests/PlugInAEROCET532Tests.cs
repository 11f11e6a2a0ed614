/*
 * Loads the plug-in by name in PlugInHarness, connected to a StandIn at its port. It checks what
 * the plug-in's entry reports and what Get Config fills into the settings controls. It also checks
 * that values edited and sent with Set Config come back on the next Get. GetConfig runs the Get
 * job, waits for its end and checks the reply is Done; failed waits carry the harness's collected
 * replies as the assertion message. Controls are looked up by name with Find.
 */
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInAEROCET532.dll as the host runs it, against the stand-in playing
    /// stubs/.../scripts/AEROCET 532.txt: settings are ESC KEY queries (LN 1..10, SK 1..6, MM, SH,
    /// SM, ST, CU, TU), data the 7500 PR commands.
    /// </summary>
    public class PlugInAEROCET532Tests
    {
        /// <summary>
        /// The plug-in name differs from the model string "AEROCET 532" that its entry reports.
        /// </summary>
        private const string Name = "AEROCET532";

        private static PlugInHarness GetConfig(StandIn Instrument)
        {
            PlugInHarness Station = new PlugInHarness(Name, Instrument.Port);
            Station.Command(XmlTag.GetConfig);
            Assert.True(Station.WaitForEnd(), Station.Replies);
            // WaitFor gives the GetConfig result reported for the finished job.
            Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
            return Station;
        }

        [Fact]
        public void Entry_AnswersModelAndAWizardCategory()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("AEROCET 532")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal("AEROCET 532", Station.Model);
                Assert.Equal(CategoryTag.ParticleCounter, Station.Category);
                Assert.Contains("<RetrieveSettings>", Station.Func);
                Assert.Contains("<RetrieveData>", Station.Func);
            }
        }

        [Fact]
        public void GetConfig_ShowsTheInstrumentsSettings()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("AEROCET 532")))
            using (PlugInHarness Station = GetConfig(Instrument))
            {
                // Expected values are those the script answers.
                Assert.Equal("A5321", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal("ROOF", Station.Find<MaskedTextBox>("LN1").Text);
                Assert.Equal("L10", Station.Find<MaskedTextBox>("LN10").Text);
                Assert.Equal(2.5m, Station.Find<NumericUpDown>("PM4").Value);
                Assert.Equal(10m, Station.Find<NumericUpDown>("TSP").Value);
                Assert.Equal(30m, Station.Find<NumericUpDown>("SH").Value);
                Assert.Equal("M3", Station.Find<ComboBox>("CU").Text);
                Assert.Equal("5 Min.s", Station.Find<ComboBox>("ST").Text);
            }
        }

        [Fact]
        public void SetConfig_SendsTheEditedValuesAndGetConfigShowsThem()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("AEROCET 532")))
            using (PlugInHarness Station = GetConfig(Instrument))
            {
                Station.Find<MaskedTextBox>("LN2").Text = "garden";
                Station.Find<NumericUpDown>("PM1").Value = 0.3m;
                // Index 1 shows as "F" once read back from the instrument.
                Station.Find<ComboBox>("TU").SelectedIndex = 1;

                // The immediate answer to Set is only AddToQueue; Done is reported when the queued
                // job ends.
                Assert.Equal("AddToQueue", PlugInHarness.ResponseValue(Station.Command(XmlTag.SetConfig), XmlTag.SetConfig));
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));

                // Cleared before the second Get, so the text checked afterwards must come from the
                // instrument.
                Station.Find<MaskedTextBox>("LN2").Text = string.Empty;
                Station.Command(XmlTag.GetConfig);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // Location names go out in capitals, sizes with a decimal point.
                Assert.Equal("GARDEN", Station.Find<MaskedTextBox>("LN2").Text);
                Assert.Equal(0.3m, Station.Find<NumericUpDown>("PM1").Value);
                Assert.Equal("F", Station.Find<ComboBox>("TU").Text);
                // Each Set and each repeated Get asks first.
                Assert.True(2 == Station.MessageBoxTexts.Count, string.Join(" / ", Station.MessageBoxTexts));
            }
        }
    }
}
