/*
 * Extends a generic terminal device with a capture button that saves the terminal's contents to a
 * text file and a send method that discards errors. It also adds three events that pass on the
 * terminal control's port opened, failed and closed notifications. CreateDefaultThreadControl
 * installs a TerminalThreadBase only when no thread control exists yet, and then runs the base
 * version.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using ClassLibraryBase;
using ClassLibraryGenericDevice;

namespace TelneTec
{
    public partial class TerminalDeviceBase : TerminalDeviceBase0010
    {
        public TerminalDeviceBase()
            : base()
        {
            InitializeComponent();
        }

        public override void GlobalizeText()
        {
            base.GlobalizeText();
            this.VistaButtonCapture.Text = UtilityFunc.GetResourceString("CAP", this.VistaButtonCapture.ButtonText);
        }

        protected override void CreateDefaultThreadControl()
        {
            //**** thread must be created before CommConfigCtrl_OnConnStatusChange
            if (ThreadCtrl == null)
            {
                //*** create reading thread
                ThreadCtrl = new TerminalThreadBase("Generic", this);
                ExecReleaseThreadCtrl = true;
            }
            // The base runs after the null check, so a thread control that was already set is kept
            // rather than replaced.
            base.CreateDefaultThreadControl();
        }

        private void VistaButtonCapture_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgSave = new SaveFileDialog();
            dlgSave.Title = "Save Terminal Contain";
            dlgSave.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            dlgSave.FilterIndex = 0;
            dlgSave.InitialDirectory = DirectoryFunc.DefaultFileOutPutFolder;

            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // This runs only when the user confirms the dialog, so cancelling writes no file.
                this.TerminalCtrl.SaveToFile(dlgSave.FileName);
	        }
        }

        public void SendToTerminal(string Data)
        {
            try
            {
                // Any exception from the control is swallowed, so callers never learn that a send
                // failed.
                this.TerminalCtrl.SendToTerminal(Data);
            }
            catch
            {
                //*** just ignore the error if port is not closed or drop
            }
        }

        public event EventHandler OnPortClosed;
        private void TerminalCtrl_OnCommPortClosed(object sender, EventArgs e)
        {
			// Re-raised with this device as the sender instead of the inner terminal control.
			// Nothing happens when no handler is attached.
			if (OnPortClosed != null) OnPortClosed(this, e);
        }

        public event EventHandler OnPortFailed;
        private void TerminalCtrl_OnCommPortFailed(object sender, EventArgs e)
        {
			if (OnPortFailed != null) OnPortFailed(this, e);
        }

        public event EventHandler OnPortOpened;
        private void TerminalCtrl_OnCommPortOpened(object sender, EventArgs e)
        {
			if (OnPortOpened != null) OnPortOpened(this, e);
        }
    }
}
