/*
 * Runs the ES642 plug-in through PlugInHarness against a StandIn playing its model's script. It
 * covers the host entry, the channel grid and settings that GetConfig fills, the SetConfig round
 * trip, a GetConfig failure and the live monitor. Run wraps a single command: it notes how many
 * messages the harness holds, sends the command and waits for the batch end. It then reads only
 * the messages that came after, so a result left by an earlier command on the same harness is not
 * taken for this one. The monitor test sets up the monitor dialog through OnOtherForm before
 * MonitorON is sent.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// PlugInES642.dll as the host runs it, against the stand-in playing scripts/ES-642.txt
    /// (met-recorder protocol with checksummed commands and replies, live output with OI).
    /// </summary>
    public class PlugInES642Tests
    {
        private const string Name = "ES642";
        private const string Model = "ES-642";

        /// <summary>
        /// Sends a command as the main window does, waits for the end of its batch and returns the
        /// job's result as the host reports it: Done, or null when it failed.
        /// </summary>
        private static string Run(PlugInHarness Station, XmlTag Command)
        {
            // Start marks where this command's messages begin. Both the count and the later read
            // are taken under a lock on Messages, so each sees the list in one piece.
            int Start;
            lock (Station.Messages)
            {
                Start = Station.Messages.Count;
            }
            Station.Command(Command);
            Assert.True(Station.WaitForEnd(), Station.Replies);
            lock (Station.Messages)
            {
                // Maps each newer message to its value for this command and keeps the last Done or
                // Failed. If neither appears, LastOrDefault yields null.
                return Station.Messages.Skip(Start)
                    .Select(m => PlugInHarness.ResponseValue(m, Command))
                    .LastOrDefault(v => v == "Done" || v == "Failed");
            }
        }

        [Fact]
        public void Entry_IsANephelometerModel()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal(Model, Station.Model);
                Assert.Equal(CategoryTag.Nephelometer, Station.Category);
                // Trim lets white space before the Func element pass.
                Assert.StartsWith("<Func>", Station.Func.Trim());
            }
        }

        [Fact]
        public void GetConfig_ShowsTheChannelsAndParameters()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Assert.Equal("Done", Run(Station, XmlTag.GetConfig));

                DataGridView Grid = Station.Find<DataGridView>("DataGridViewChannel");
                // The script gives three channel rows. The checks read cell 1 of the first row and
                // cell 3 of the second.
                Assert.Equal(3, Grid.Rows.Count);
                Assert.Equal("Conc", Grid.Rows[0].Cells[1].Value);
                Assert.Equal("C", Grid.Rows[1].Cells[3].Value);
                // The first channel is selected, its unit options offered.
                ComboBox Units = Station.Find<ComboBox>("ComboBoxChannelUnit");
                // Items are compared as strings and in order, so the list must hold exactly these
                // two units.
                Assert.Equal(new[] { "ug/m3", "mg/m3" }, Units.Items.Cast<object>().Select(u => u.ToString()).ToArray());
                Assert.Equal(0, Units.SelectedIndex);

                Assert.Equal(7m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal("E6420", Station.Find<MaskedTextBox>("SS").Text);
                Assert.Equal(1m, Station.Find<NumericUpDown>("SK").Value);
                Assert.Equal(1000m, Station.Find<NumericUpDown>("AR").Value);
                Assert.Equal(1, Station.Find<ComboBox>("AV").SelectedIndex);
                Assert.Equal(500m, Station.Find<NumericUpDown>("SPA").Value);
            }
        }

        [Fact]
        public void SetConfig_SendsTheEditedValuesAndUnits()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                Run(Station, XmlTag.GetConfig);
                // The edits touch a number box, a decimal, a list and the unit list, which moves
                // to its second item.
                Station.Find<NumericUpDown>("ID").Value = 12;
                Station.Find<NumericUpDown>("SK").Value = 1.25m;
                Station.Find<ComboBox>("AV").SelectedIndex = 2;
                Station.Find<NumericUpDown>("SPA").Value = 750m;
                Station.Find<ComboBox>("ComboBoxChannelUnit").SelectedIndex = 1;
                Assert.Equal("Done", Run(Station, XmlTag.SetConfig));
                // The unit goes as the option's number, its reply checksummed.
                Assert.Contains("UN 1 2*00", Station.TerminalText);

                // SK is changed after SetConfig, so the 1.25 read back must come from the
                // instrument.
                Station.Find<NumericUpDown>("SK").Value = 2m;
                Assert.Equal("Done", Run(Station, XmlTag.GetConfig));
                Assert.Equal(12m, Station.Find<NumericUpDown>("ID").Value);
                Assert.Equal(1.25m, Station.Find<NumericUpDown>("SK").Value);
                Assert.Equal(2, Station.Find<ComboBox>("AV").SelectedIndex);
                Assert.Equal(750m, Station.Find<NumericUpDown>("SPA").Value);
            }
        }

        [Fact]
        public void GetConfig_WithoutChannels_Fails()
        {
            // Drops every script line that begins with \eDS. Without those lines GetConfig gets no
            // channels and must fail.
            string Script = string.Join("\n", PlugInHarness.Script(Model).Split('\n').Where(l => !l.StartsWith("\\eDS")));
            using (StandIn Instrument = new StandIn(Script))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // Null here means the harness reported neither Done nor Failed for GetConfig after
                // the command.
                Assert.Null(Run(Station, XmlTag.GetConfig));
                Assert.Contains(Station.MessageBoxTexts, t => t.StartsWith("Get Config Failed"));
            }
        }

        [Fact]
        public void Monitor_ShowsTheLiveValuesAndWritesThemToTheCsv()
        {
            using (StandIn Instrument = new StandIn(PlugInHarness.Script(Model)))
            using (PlugInHarness Station = new PlugInHarness(Name, Instrument.Port))
            {
                // FrmMonitor: one line a second, three of them saved.
                Station.OnOtherForm = F =>
                {
                    ((NumericUpDown)F.Controls.Find("NumericUpDownInterval", true)[0]).Value = 1;
                    ((CheckBox)F.Controls.Find("CheckBoxSaveToFile", true)[0]).Checked = true;
                    ((NumericUpDown)F.Controls.Find("NumericUpDownCount", true)[0]).Value = 3;
                    // Setting DialogResult closes a modally shown form as if OK had been pressed,
                    // which confirms the settings above.
                    F.DialogResult = DialogResult.OK;
                };
                // The folder is created before MonitorON, which takes its path as the command
                // argument.
                string Folder = Path.Combine(Station.StationFolder, "monitor");
                Directory.CreateDirectory(Folder);
                Station.Command(XmlTag.MonitorON, Folder);
                Assert.True(Station.WaitForEnd(), Station.Replies);
                // No second command is sent, so MonitorOFF Done shows the monitor stopped by
                // itself once the count was reached.
                Assert.Equal("Done", Station.WaitFor(XmlTag.MonitorOFF));

                string[] Lines = File.ReadAllLines(Path.Combine(Folder, UtilityFunc.FileNameData));
                // A count of 3 gives 4 lines: the header plus the three saved lines.
                Assert.Equal(4, Lines.Length);
                Assert.StartsWith("Time", Lines[0]);
                // The header carries the channel name with its unit in brackets.
                Assert.Contains("Conc(ug/m3)", Lines[0]);
                Assert.Contains("15.2", Lines[1]);
                Assert.Contains("16.8", Lines[2]);

                // The on-screen text is checked apart from the file, including the recording
                // counter at its end value.
                string Shown = Station.Find<RichTextBox>("RichTextBoxMonitorData").Text;
                Assert.Contains("Conc", Shown);
                Assert.Contains("14.9", Shown);
                Assert.Contains("Recording: 3 / 3", Shown);
            }
        }
    }
}
