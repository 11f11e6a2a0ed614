/*
 * Runs PlugInDR528.dll through PlugInHarness against a StandIn that plays the DR-528 script, and
 * checks what the plug-in's Settings controls show and what it sends. Each test opens a StandIn
 * and a harness in using blocks, so disposal clears the plug-in and deletes the temporary station
 * folder. GetConfig reads the instrument's settings into the named controls before any test looks
 * at them. The edit tests change those controls, send SetConfig, and then check the result through
 * a second GetConfig or through the terminal text.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInDR528.dll as the host runs it, against the stand-in playing
    /// stubs/.../scripts/DR-528.txt: settings are ESC KEY queries (LN 1..10, AL 1..8, SH,
    /// SM, ST, CU, TU), data the 7500 PR commands.
    /// </summary>
    public class PlugInDR528Tests
    {
        /// <summary>
        /// Load builds the DLL name as "PlugIn" + Name + ".dll".
        /// </summary>
        private const string Name = "DR528";

        /// <summary>
        /// Sends GetConfig, then waits for the job's ClosePort among the callbacks after the
        /// command, with Replies as the failure text, and then requires Done; the caller disposes
        /// the returned harness.
        /// </summary>
        private static PlugInHarness GetConfig(StandIn Instrument)
        {
            PlugInHarness Station = new PlugInHarness(Name, Instrument.Port);
            Station.Command(XmlTag.GetConfig);
            Assert.True(Station.WaitForEnd(), Station.Replies);
            Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
            return Station;
        }

        [Fact]
        public void Entry_AnswersModelAndAWizardCategory()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("DR-528")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Model and Category come from the query the harness constructor sends before
                // Init.
                Assert.Equal("DR-528", Station.Model);
                Assert.Equal(CategoryTag.ParticleCounter, Station.Category);
                // Func is the answer to the Func query sent after Init, which lists what the
                // Retrieve dialog offers.
                Assert.Contains("<RetrieveSettings>", Station.Func);
                Assert.Contains("<RetrieveData>", Station.Func);
            }
        }

        [Fact]
        public void GetConfig_ShowsTheInstrumentsSettings()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("DR-528")))
            using (PlugInHarness Station = GetConfig(Instrument))
            {
                // These expected values are the settings the DR-528 script reports.
                Assert.Equal("D5281", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal("INLET", Station.Find<MaskedTextBox>("LN1").Text);
                Assert.Equal("L10", Station.Find<MaskedTextBox>("LN10").Text);
                Assert.Equal(1000m, Station.Find<NumericUpDown>("AL1").Value);
                Assert.Equal(8000m, Station.Find<NumericUpDown>("AL8").Value);
                Assert.Equal(10m, Station.Find<NumericUpDown>("SH").Value);
                Assert.Equal("Continuous", Station.Find<ComboBox>("SM").Text);
                Assert.Equal("/L", Station.Find<ComboBox>("CU").Text);
                Assert.Equal("F", Station.Find<ComboBox>("TU").Text);
            }
        }

        [Fact]
        public void SetConfig_SendsTheEditedValuesAndGetConfigShowsThem()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("DR-528")))
            using (PlugInHarness Station = GetConfig(Instrument))
            {
                Station.Find<MaskedTextBox>("LN2").Text = "stack";
                Station.Find<NumericUpDown>("AL3").Value = 3500m;
                // Index 0 reads back as "C" below, unlike the script's starting "F".
                Station.Find<ComboBox>("TU").SelectedIndex = 0;

                // The direct reply only queues the job; Done arrives later as a callback.
                Assert.Equal("AddToQueue", PlugInHarness.ResponseValue(Station.Command(XmlTag.SetConfig), XmlTag.SetConfig));
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));

                // Clearing the field first means "STACK" can only come back from the instrument.
                Station.Find<MaskedTextBox>("LN2").Text = string.Empty;
                Station.Command(XmlTag.GetConfig);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // Location names go out in capitals.
                Assert.Equal("STACK", Station.Find<MaskedTextBox>("LN2").Text);
                Assert.Equal(3500m, Station.Find<NumericUpDown>("AL3").Value);
                Assert.Equal("C", Station.Find<ComboBox>("TU").Text);
                // Each Set and each repeated Get asks first.
                Assert.True(2 == Station.MessageBoxTexts.Count, string.Join(" / ", Station.MessageBoxTexts));
            }
        }

        [Fact]
        public void SetConfig_SyncSendsTheGregorianYearUnderAThaiCulture()
        {
            // Saved before switching to th-TH and put back in the finally block.
            CultureInfo Before = Thread.CurrentThread.CurrentCulture;
            // Thai: Buddhist calendar (year 2569 for 2026).
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                using (StandIn Instrument = new StandIn(PlugInHarness.Script("DR-528")))
                using (PlugInHarness Station = GetConfig(Instrument))
                {
                    // With this box checked, SetConfig also sends a DT clock line, which the
                    // terminal shows.
                    Station.Find<CheckBox>("CheckBoxSyncClock").Checked = true;
                    Station.Command(XmlTag.SetConfig);
                    Assert.True(Station.WaitForEnd(), Station.Replies);
                    Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));
                    // DateTime.Year is always Gregorian whatever the culture, so a Buddhist year
                    // in the DT line fails this match.
                    Assert.Matches(new Regex("DT " + DateTime.Now.Year + @"-\d\d-\d\d \d\d:\d\d:\d\d"), Station.TerminalText);
                }
            }
            finally
            {
                // Threads started after the culture change take DefaultThreadCurrentCulture, so
                // the test sets it as well as the current thread's culture; null restores the
                // default for new threads.
                CultureInfo.DefaultThreadCurrentCulture = null;
                Thread.CurrentThread.CurrentCulture = Before;
            }
        }
    }
}
