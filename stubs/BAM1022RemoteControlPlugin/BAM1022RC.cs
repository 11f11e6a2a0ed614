// Stands in for BAM1022RemoteControlPlugin.BAM1022RC, the BAM-1022 remote panel: shows what the instrument sends and raises the keys typed and its status.
using System;
using System.Text;
using System.Windows.Forms;

namespace BAM1022RemoteControlPlugin
{
    /// <summary>
    /// A key typed on the panel, to be sent to the instrument.
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
        public string cmd;

        public CommandEventArgs(string cmd)
        {
            this.cmd = cmd;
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
    /// CmdToSend (not shown: the instrument's echo shows it). Start reports STARTING then ONLINE
    /// (the host has already checked that the instrument answers), Stop reports STOPPED.
    /// </summary>
    public class BAM1022RC : UserControl
    {
        private TextBox Screen;

        public event EventHandler<CommandEventArgs> CmdToSend;
        public event EventHandler<StatusEvent> EStatus;

        public BAM1022RC()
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
        /// Bytes are shown as Latin-1 text: CR is dropped, LF starts a new line, backspace removes
        /// the last character shown and other control characters are not shown.
        /// </summary>
        public void TxSioOutputByte(byte[] Data)
        {
            StringBuilder Shown = new StringBuilder(Screen.Text);
            foreach (char Ch in Encoding.GetEncoding(28591).GetString(Data))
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
            if (CmdToSend != null)
                CmdToSend(this, new CommandEventArgs(e.KeyChar.ToString()));
        }

        private void RaiseStatus(string Status)
        {
            if (EStatus != null)
                EStatus(this, new StatusEvent(Status));
        }
    }
}
