/*
 * Wraps the RemoteControlInterface plugin control for RemoteControlBase. User key presses are
 * forwarded one character at a time to ProcRemoteCmd, and status events go to ProcRemoteStatus.
 * Data from the base is written to the plugin either as bytes or directly as a string. When the
 * base reports STOPPED, the handlers are detached, the plugin's text box is cleared, and later
 * input and output are ignored.
 */
using System.Windows.Forms;

namespace TelneTec
{
    public class LcdRemoteControl : RemoteControlBase
    {
        System.ComponentModel.IContainer components;
        RemoteControl.RemoteControlInterface RemoteCtrl;

        public LcdRemoteControl()
        {
            InitializeComponent();
            // The plugin sits at (6, 6), so adding 12 gives a 6-pixel margin on each side: 678 x
            // 618 becomes 690 x 630, matching the designer Size.
            Width = RemoteCtrl.Width + 12;
            Height = RemoteCtrl.Height + 12;
        }
        
        protected override void StartCtrl()
        {
            RemoteCtrl.Start();
        }

        protected override void StopCtrl()
        {
            RemoteCtrl.Stop();
        }

        /// <summary>
        /// Each handler is unsubscribed before it is subscribed, so calling setup again does not
        /// double every key press or status event.
        /// </summary>
        protected override void ExecSetUpEventHandler()
        {
            base.ExecSetUpEventHandler();
            RemoteCtrl.UserKeyPressed -= RemoteCtrl_CmdToSend;
            RemoteCtrl.UserKeyPressed += RemoteCtrl_CmdToSend;
            RemoteCtrl.EStatus -= RemoteCtrl_EStatus;
            RemoteCtrl.EStatus += RemoteCtrl_EStatus;
        }

        /// <summary>
        /// The stop check follows ProcRemoteStatus, so the detach and Clear_TextBox run only once
        /// this event has moved the device to STOPPED.
        /// </summary>
        private void RemoteCtrl_EStatus(object sender, RemoteControl.StatusEvent e)
        {
            ProcRemoteStatus(e.status);
            if (DeviceStatus == RemoteControlStatus.STOPPED)
            {
                RemoteCtrl.UserKeyPressed -= RemoteCtrl_CmdToSend;
                RemoteCtrl.EStatus -= RemoteCtrl_EStatus;
                RemoteCtrl.Clear_TextBox();
            }
        }

        /// <summary>
        /// Passes the single key in e.charToSend on to ProcRemoteCmd. Keys after a stop are
        /// dropped, and exceptions are swallowed.
        /// </summary>
        private void RemoteCtrl_CmdToSend(object sender, RemoteControl.CommandEventArgs e)
        {
            try
            {
                if (DeviceStatus == RemoteControlStatus.STOPPED)
                    return;
                ProcRemoteCmd(e.charToSend);
            }
            catch
            {}
        }

        protected override void PushToCtrl(byte[] Data)
        {
            try
            {
                if (DeviceStatus == RemoteControlStatus.STOPPED)
                    return;
                RemoteCtrl.TxSioOutputByte(Data);
            }
            catch
            {}
        }

        /// <summary>
        /// The string goes to TxSioOutputString as it is, with no conversion to bytes here. Any
        /// exception is swallowed.
        /// </summary>
        protected override void PushToCtrl(string Data)
        {
            try
            {
                if (DeviceStatus == RemoteControlStatus.STOPPED)
                    return;
                RemoteCtrl.TxSioOutputString(Data);
            }
            catch
            {}
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.RemoteCtrl = new RemoteControl.RemoteControlInterface();
            this.SuspendLayout();
            // 
            // RemoteCtrl
            // 
            this.RemoteCtrl.BackColor = System.Drawing.Color.DarkGray;
            this.RemoteCtrl.Location = new System.Drawing.Point(6, 6);
            this.RemoteCtrl.Name = "RemoteCtrl";
            this.RemoteCtrl.Size = new System.Drawing.Size(678, 618);
            this.RemoteCtrl.TabIndex = 1;
            // 
            // LcdRemoteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RemoteCtrl);
            this.Name = "LcdRemoteControl";
            this.Size = new System.Drawing.Size(690, 630);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
