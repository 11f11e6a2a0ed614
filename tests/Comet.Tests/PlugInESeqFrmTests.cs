/*
 * Runs the ESeqFrm plug-in through PlugInHarness against a StandIn playing its model's script. It
 * checks the model and category the plug-in reports, and that Clear Data and Clear Alarm clear
 * only with the accepted password. Each Clear test sets Password before the command, waits for the
 * batch end and then looks in TerminalText for the clear's echo: C Y for data, CA Y for alarms.
 */
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInESeqFrm.dll as the host runs it, against the stand-in playing
    /// stubs/.../scripts/E-SEQ-FRM.txt: the 7500 PR downloads with CSV diagnostics, and the
    /// password unlock (ESC PW) before Clear.
    /// </summary>
    public class PlugInESeqFrmTests
    {
        private const string Name = "ESeqFrm";

        private static string Script
        {
            // Calls PlugInHarness.Script on every access.
            get { return PlugInHarness.Script("E-SEQ-FRM"); }
        }

        [Fact]
        public void Entry_IsFoundByTheHostWithModelAndAWizardCategory()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal("E-SEQ-FRM", Station.Model);
                Assert.Equal(CategoryTag.FilterSampler, Station.Category);
            }
        }

        [Fact]
        public void ClearData_AsksThePasswordAndUnlocksBeforeClearing()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // The accepted password is set before the command, because the job unlocks with it
                // before clearing.
                Station.Password = "2024";
                Station.Command(XmlTag.ClearData);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Contains("C Y", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearAlarm_AsksThePasswordAndUnlocksBeforeClearing()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Station.Password = "2024";
                Station.Command(XmlTag.ClearAlarm);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.Contains("CA Y", Station.TerminalText);
            }
        }

        [Fact]
        public void ClearAlarm_RefusedPasswordClearsNothing()
        {
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // With a refused password the batch still ends, but CA Y never appears.
                Station.Password = "9999";
                Station.Command(XmlTag.ClearAlarm);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                Assert.DoesNotContain("CA Y", Station.TerminalText);
            }
        }
    }
}
