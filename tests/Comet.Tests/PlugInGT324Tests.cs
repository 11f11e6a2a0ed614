/*
 * Runs the GT324 plug-in through PlugInHarness against a StandIn playing its model's script, or
 * that script edited or extended for one test. The tests cover the Func the plug-in reports,
 * GetConfig filling the controls, an out-of-range ID held within its box, and SetConfig with the
 * clock and a longer size list. They also cover a size clash caught before anything is sent, and a
 * version reply naming another model. Lines appended to the script change the answers, and the
 * tests assert those changed answers.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInGT324.dll as the host runs it, against the stand-in playing
    /// stubs/InstrumentStandIn/scripts/GT-324.txt (7500 identity, settings without ESC).
    /// </summary>
    public class PlugInGT324Tests
    {
        private const string Name = "GT324";

        [Fact]
        public void Entry_AnswersModelCategoryAndTheRetrievalsItsThreadRuns()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-324")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal("GT-324", Station.Model);
                Assert.Equal(CategoryTag.ParticleCounter, Station.Category);
                Assert.Contains("<RetrieveSettings>", Station.Func);
                Assert.Contains("<RetrieveData>", Station.Func);
                Assert.Contains("<Last>RecordCount</Last>", Station.Func);
                Assert.Contains("<RetrieveAlarm>", Station.Func);
            }
        }

        [Fact]
        public void GetConfig_ShowsTheUnitsSettingsAndSizes()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-324")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                // Only the GetConfig result is awaited here, not the batch end.
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));

                Assert.Equal("R1.1.0", Station.Find<MaskedTextBox>("Firmware").Text);
                Assert.Equal("32400456", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal(7m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal(60m, Station.Find<NumericUpDown>("ST").Value);
                Assert.Equal(1, Station.Find<ComboBox>("SM").SelectedIndex);
                // The lists hold the unit's sizes (RZ); CS picks channel 3 = size 4, channel 4 = size 6.
                Assert.Equal(7, Station.Find<ComboBox>("CS1").Items.Count);
                Assert.Equal("1.0u", Station.Find<ComboBox>("CS3").Text);
                Assert.Equal("5.0u", Station.Find<ComboBox>("CS4").Text);
            }
        }

        [Fact]
        public void GetConfig_IdOutsideTheBoxsRange_IsHeldWithinIt()
        {
            // ID 7 in the script becomes ID 0.
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-324").Replace("ID 7", "ID 0")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // The 0 from the instrument shows as 1. ST still reads 60, so the rest of the
                // reply was still applied.
                Assert.Equal(1m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal(60m, Station.Find<NumericUpDown>("ST").Value);
            }
        }

        [Fact]
        public void SetConfig_SendsTheEditedValuesAndTheClock()
        {
            // A unit with eight sizes, more than the default list.
            string Script = PlugInHarness.Script("GT-324")
                + "\nRZ 1 0.3 2 0.5 3 0.7 4 1.0 5 2.5 6 5.0 7 10.0 8 25.0\nCS 1 0.3 2 0.5 4 1.0 8 25.0\n";
            // With the appended RZ and CS lines, CS4 shows 25.0u, the value paired with 8 in the
            // RZ line.
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.True(Station.WaitForEnd());
                Assert.Equal("25.0u", Station.Find<ComboBox>("CS4").Text);

                Station.Find<NumericUpDown>("ST").Value = 30;
                Station.Find<ComboBox>("SM").SelectedIndex = 0;
                // Checking CheckBoxSyncClock adds a DT line to what SetConfig sends.
                Station.Find<CheckBox>("CheckBoxSyncClock").Checked = true;
                Station.Command(XmlTag.SetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));
                Assert.True(Station.WaitForEnd());
                // The sent CS line keeps the numbers 1 2 4 8 from the appended CS reply and drops
                // the sizes that were paired with them.
                Assert.Contains("CS 1 2 4 8", Station.TerminalText);
                // Any fourteen digits after DT pass, so the test does not depend on the exact
                // value sent.
                Assert.Matches(new Regex(@"DT \d{14}"), Station.TerminalText);

                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.Equal(30m, Station.Find<NumericUpDown>("ST").Value);
                Assert.Equal(0, Station.Find<ComboBox>("SM").SelectedIndex);
            }
        }

        [Fact]
        public void SetConfig_WithTwoChannelsOnOneSize_SendsNothing()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-324")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.True(Station.WaitForEnd());

                // Moving CS2 to its list's first item makes two channels share one size.
                Station.Find<ComboBox>("CS2").SelectedIndex = 0;
                Station.Command(XmlTag.SetConfig);
                // The size check shows a message box instead of ending a job, so the test pumps
                // until that text appears, with 10000 as the limit.
                Station.Pump(() => Station.MessageBoxTexts.Contains("Size Error!!"), 10000);

                Assert.Contains("Size Error!!", Station.MessageBoxTexts);
                // No SetConfig result arrives within 2000, so nothing was sent.
                Assert.Null(Station.WaitFor(XmlTag.SetConfig, null, 2000));
            }
        }

        [Fact]
        public void OtherModelInTheVersionReply_FailsGetConfig()
        {
            // Appends an RV reply naming another model. GetConfig must then fail with a Get Config
            // Failed message box.
            string Script = PlugInHarness.Script("GT-324") + "\nRV\\r => GT-326,32600,R9.9\\r\\n\n";
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Null(PlugInBC1060Tests.GetConfig(Station));
                Assert.Contains(Station.MessageBoxTexts, t => t.StartsWith("Get Config Failed"));
            }
        }
    }
}
