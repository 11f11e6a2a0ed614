/*
 * Runs the GT521S plug-in through PlugInHarness against a StandIn instrument that plays the
 * GT-521S script. The tests check what the plug-in reports about itself and how its Settings tab
 * reads and writes the unit's settings. Each test builds its own instrument and station in using
 * blocks, so disposal sends ClearPlugIn and deletes the station folder. Commands go out through
 * Command, and WaitFor and WaitForEnd scan only the callbacks that arrived after the latest
 * command.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInGT521S.dll as the host runs it, against the stand-in playing
    /// stubs/InstrumentStandIn/scripts/GT-521S.txt (7500 identity, settings with ESC).
    /// </summary>
    public class PlugInGT521STests
    {
        /// <summary>
        /// Goes into the DLL name that PlugInHarness.Load opens (PlugIn + Name + .dll); the model
        /// the plug-in answers is a different string, GT-521S.
        /// </summary>
        private const string Name = "GT521S";

        [Fact]
        public void Entry_AnswersModelCategoryAndTheRetrievalsItsThreadRuns()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-521S")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Model, Category and Func were all filled in by the harness constructor's startup
                // Query and Func query, so no command is sent in this test; each Func check is a
                // substring match on the answered XML.
                Assert.Equal("GT-521S", Station.Model);
                Assert.Equal(CategoryTag.ParticleCounter, Station.Category);
                Assert.Contains("<RetrieveSettings>", Station.Func);
                Assert.Contains("<RetrieveData>", Station.Func);
                Assert.Contains("<Last>RecordCount</Last>", Station.Func);
                Assert.Contains("<RetrieveAlarm>", Station.Func);
            }
        }

        [Fact]
        public void GetConfig_ShowsTheUnitsSettings()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-521S")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));

                Assert.Equal(7m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal("52100789", Station.Find<MaskedTextBox>("SS").Text);
                // Compared with double.ToString, which follows the current culture, so the check
                // holds where the decimal separator is a comma.
                Assert.Equal(0.3.ToString(), Station.Find<Label>("CS1").Text);
                Assert.Equal(0.5.ToString(), Station.Find<Label>("CS2").Text);
                Assert.Equal(100m, Station.Find<NumericUpDown>("FA1").Value);
                Assert.Equal(60m, Station.Find<NumericUpDown>("ST").Value);
                Assert.Equal(1m, Station.Find<NumericUpDown>("SN").Value);
                Assert.Equal(1, Station.Find<ComboBox>("SR").SelectedIndex);
                Assert.True(Station.Find<CheckBox>("SF").Checked);
            }
        }

        [Fact]
        public void SetConfig_SendsTheEditedValuesAndTheClock()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script("GT-521S")))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                // Waiting for the GetConfig job's ClosePort means the fields are edited and
                // SetConfig is sent only after that job has ended.
                Assert.True(Station.WaitForEnd());

                Station.Find<NumericUpDown>("FA1").Value = 500;
                Station.Find<ComboBox>("SR").SelectedIndex = 2;
                Station.Find<CheckBox>("SF").Checked = false;
                Station.Find<CheckBox>("CheckBoxSyncClock").Checked = true;
                Station.Command(XmlTag.SetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.SetConfig));
                Assert.True(Station.WaitForEnd());
                // TerminalText joins every text box under TerminalDeviceCtrl; the clock line
                // appears because CheckBoxSyncClock was ticked, with a yyyy-MM-dd HH:mm:ss value.
                Assert.Matches(new Regex(@"DT \d{4}-\d\d-\d\d \d\d:\d\d:\d\d"), Station.TerminalText);

                // A second GetConfig reads the values back from the instrument, so the asserts
                // below check what it stored, not what the form still shows.
                Station.Command(XmlTag.GetConfig);
                Assert.Equal("Done", Station.WaitFor(XmlTag.GetConfig));
                Assert.Equal(500m, Station.Find<NumericUpDown>("FA1").Value);
                Assert.Equal(2, Station.Find<ComboBox>("SR").SelectedIndex);
                Assert.False(Station.Find<CheckBox>("SF").Checked);
            }
        }
    }
}
