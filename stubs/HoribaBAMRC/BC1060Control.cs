// Stands in for HoribaBAMRC.BC1060Control, the BC1060 remote panel: shows what the instrument sends and raises the keys typed and its status.
using System;
using System.Text;
using System.Windows.Forms;

namespace HoribaBAMRC
{
    /// <summary>
    /// A key typed on the panel, to be sent to the instrument.
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
        public char charToSend;

        public CommandEventArgs(char charToSend)
        {
            this.charToSend = charToSend;
        }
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
    /// UserKeyPressed (not shown: the instrument's echo shows it). Start reports STARTING then
    /// ONLINE (the host has already checked that the instrument answers), Stop reports STOPPED.
    /// </summary>
    public class BC1060Control : UserControl
    {
        private TextBox Screen;

        public event EventHandler<CommandEventArgs> UserKeyPressed;
        public event EventHandler<StatusEvent> EStatus;

        public BC1060Control()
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

        public void TxSioOutputByte(byte[] Data)
        {
            TxSioOutputString(Encoding.GetEncoding(28591).GetString(Data));
        }

        /// <summary>
        /// CR is dropped, LF starts a new line, backspace removes the last character shown and
        /// other control characters are not shown.
        /// </summary>
        public void TxSioOutputString(string Data)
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

        public void Clear_TextBox()
        {
            Screen.Clear();
        }

        private void Screen_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (UserKeyPressed != null)
                UserKeyPressed(this, new CommandEventArgs(e.KeyChar));
        }

        private void RaiseStatus(string Status)
        {
            if (EStatus != null)
                EStatus(this, new StatusEvent(Status));
        }
    }
}
