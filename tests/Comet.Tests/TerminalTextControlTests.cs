using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryBase;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// The terminal display of ClassLibraryBase (SerialPortLibrary.cs): received text is queued
    /// with BeginInvoke and shown when the window's messages are handled.
    /// </summary>
    public class TerminalTextControlTests
    {
        private static TerminalTextControl CreateTerminal()
        {
            TerminalTextControl Terminal = new TerminalTextControl();
            IntPtr Handle = Terminal.Handle;    // BeginInvoke needs the window handle
            return Terminal;
        }

        /// <summary>
        /// Handles window messages until the terminal shows the expected text (line ends compared
        /// as '\n') or 5 s have passed; returns the text shown.
        /// </summary>
        private static string Shown(TerminalTextControl Terminal, string Expected)
        {
            Stopwatch Watch = Stopwatch.StartNew();
            string Text;
            do
            {
                Application.DoEvents();
                Text = Terminal.Text.Replace("\r\n", "\n");
            }
            while (Text != Expected && Watch.ElapsedMilliseconds < 5000);
            return Text;
        }

        [Fact]
        public void SendToTerminal_ReceivedTextIsShown()
        {
            using (TerminalTextControl Terminal = CreateTerminal())
            {
                Terminal.SendToTerminal("BAM-1020 R3.6\r\n");
                Terminal.SendToTerminal(System.Text.Encoding.UTF8.GetBytes("Time,Conc\r\n"));

                Assert.Equal("BAM-1020 R3.6\nTime,Conc\n", Shown(Terminal, "BAM-1020 R3.6\nTime,Conc\n"));
            }
        }

        [Fact]
        public void SendToTerminal_BackspaceRemovesTheLastCharacter()
        {
            using (TerminalTextControl Terminal = CreateTerminal())
            {
                Terminal.SendToTerminal("12\b3");

                Assert.Equal("13", Shown(Terminal, "13"));
            }
        }

        [Fact]
        public void SendToTerminal_CarriageReturnOwesALineFeedBeforeTheNextCharacter()
        {
            using (TerminalTextControl Terminal = CreateTerminal())
            {
                Terminal.SendToTerminal('a');
                Terminal.SendToTerminal((byte)'\r');
                Shown(Terminal, "a");
                Assert.Equal("a", Terminal.Text);

                Terminal.SendToTerminal('b');

                Assert.Equal("a\nb", Shown(Terminal, "a\nb"));
            }
        }

        [Fact]
        public void ClearTerminal_DropsTheOwedLineFeed()
        {
            using (TerminalTextControl Terminal = CreateTerminal())
            {
                Terminal.SendToTerminal('a');
                Terminal.SendToTerminal('\r');
                Terminal.ClearTerminal();
                Terminal.SendToTerminal('b');

                Assert.Equal("b", Shown(Terminal, "b"));
            }
        }

        /// <summary>
        /// The 10 MB cap is checked on a count of the characters received, which also counts those
        /// never shown ('\r' on its own, backspaced ones). When that count passes the cap while
        /// the text itself is short, the text is kept and the new data appended. (10 MB of
        /// traffic takes many minutes under Mono, so the count is set to where that traffic
        /// leaves it.)
        /// </summary>
        [Fact]
        public void SizeCap_CountPastTheCapWithShortTextKeepsTheText()
        {
            using (TerminalTextControl Terminal = CreateTerminal())
            {
                Terminal.SendToTerminal("kept\n");
                Shown(Terminal, "kept\n");
                typeof(TerminalTextControl).GetField("TotalCharCount", BindingFlags.Instance | BindingFlags.NonPublic)
                                           .SetValue(Terminal, 10 * 1024 * 1024 + 1);

                Terminal.SendToTerminal("new\n");

                Assert.Equal("kept\nnew\n", Shown(Terminal, "kept\nnew\n"));
            }
        }
    }
}
