// The screen of the three remote-panel stand-ins; each stub project compiles this file with its own
// symbol: BC1060_PANEL gives HoribaBAMRC.BC1060Control (the BC1060 remote panel), LCD_PANEL gives
// RemoteControl.RemoteControlInterface (the LCD-style remote panel), BAM1022_PANEL gives
// BAM1022RemoteControlPlugin.BAM1022RC (the BAM-1022 remote panel). Each shows what the instrument
// sends and raises the keys typed and its status.
using System;
using System.Text;
using System.Windows.Forms;

#if BC1060_PANEL
namespace HoribaBAMRC
#elif LCD_PANEL
namespace RemoteControl
#elif BAM1022_PANEL
namespace BAM1022RemoteControlPlugin
#endif
{
    /// <summary>
    /// A key typed on the panel, to be sent to the instrument.
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
#if BAM1022_PANEL
        public string cmd;

        public CommandEventArgs(string cmd)
        {
            this.cmd = cmd;
        }
#else
        public char charToSend;

        public CommandEventArgs(char charToSend)
        {
            this.charToSend = charToSend;
        }
#endif
    }

    /// <summary>
    /// Panel status text: STARTING, ONLINE, STOPPED.
    /// </summary>
    public class StatusEvent : EventArgs
    {
        public string status;

        public StatusEvent(string status)
        {
            this.status = status;
        }
    }

    /// <summary>
    /// The instrument's output is shown in a read-only screen; each key typed there is raised as
    /// UserKeyPressed (the BAM-1022 panel: CmdToSend), not shown: the instrument's echo shows it.
    /// Start reports STARTING then ONLINE (the host has already checked that the instrument
    /// answers), Stop reports STOPPED.
    /// </summary>
#if BC1060_PANEL
    public class BC1060Control : UserControl
#elif LCD_PANEL
    public class RemoteControlInterface : UserControl
#elif BAM1022_PANEL
    public class BAM1022RC : UserControl
#endif
    {
        private TextBox Screen;

#if BAM1022_PANEL
        public event EventHandler<CommandEventArgs> CmdToSend;
#else
        public event EventHandler<CommandEventArgs> UserKeyPressed;
#endif
        public event EventHandler<StatusEvent> EStatus;

#if BC1060_PANEL
        public BC1060Control()
#elif LCD_PANEL
        public RemoteControlInterface()
#elif BAM1022_PANEL
        public BAM1022RC()
#endif
        {
            Screen = new TextBox();
            Screen.Multiline = true;
            Screen.ReadOnly = true;
            Screen.ScrollBars = ScrollBars.Vertical;
            Screen.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10F);
            Screen.Dock = DockStyle.Fill;
            Screen.KeyPress += Screen_KeyPress;
            Controls.Add(Screen);
        }

        public void Start()
        {
            RaiseStatus("STARTING");
            RaiseStatus("ONLINE");
            Screen.Focus();
        }

        public void Stop()
        {
            RaiseStatus("STOPPED");
        }

        /// <summary>
        /// Bytes are shown as Latin-1 text.
        /// </summary>
        public void TxSioOutputByte(byte[] Data)
        {
            ShowText(Encoding.GetEncoding(28591).GetString(Data));
        }

#if !BAM1022_PANEL
        public void TxSioOutputString(string Data)
        {
            ShowText(Data);
        }

        public void Clear_TextBox()
        {
            Screen.Clear();
        }
#endif

        /// <summary>
        /// CR is dropped, LF starts a new line, backspace removes the last character shown and
        /// other control characters are not shown.
        /// </summary>
        private void ShowText(string Data)
        {
            StringBuilder Shown = new StringBuilder(Screen.Text);
            foreach (char Ch in Data)
            {
                if (Ch == '\n')
                    Shown.Append("\r\n");
                else if (Ch == '\b')
                {
                    if (Shown.Length > 0 && Shown[Shown.Length - 1] != '\n')
                        Shown.Length--;
                }
                else if (!char.IsControl(Ch))
                    Shown.Append(Ch);
            }
            Screen.Text = Shown.ToString();
            Screen.SelectionStart = Screen.TextLength;
            Screen.ScrollToCaret();
        }

        private void Screen_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
#if BAM1022_PANEL
            if (CmdToSend != null)
                CmdToSend(this, new CommandEventArgs(e.KeyChar.ToString()));
#else
            if (UserKeyPressed != null)
                UserKeyPressed(this, new CommandEventArgs(e.KeyChar));
#endif
        }

        private void RaiseStatus(string Status)
        {
            if (EStatus != null)
                EStatus(this, new StatusEvent(Status));
        }
    }
}
