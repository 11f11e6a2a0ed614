/*
 * Hosts a BC1060Control inside the RemoteControlBase start, stop and push cycle. Start and stop
 * calls from the base go straight to the embedded control. Its key presses become remote commands
 * through ProcRemoteCmd, and its status strings are parsed by ProcRemoteStatus. The two handlers
 * are attached each time events are set up, and detached when a STOPPED status arrives. Outgoing
 * bytes and strings are dropped while the status is STOPPED.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ClassLibraryBase;
using TelneTec;
using HoribaBAMRC;

namespace TelneTec
{
    public class BC1060RemoteControl : RemoteControlBase
    {
        private System.ComponentModel.IContainer components = null;
        private HoribaBAMRC.BC1060Control RemoteCtrl;

        public BC1060RemoteControl()
        {
            InitializeComponent();
            // The inner control sits at (6,6), so adding 12 leaves a 6-pixel margin on each side:
            // 363+12=375 and 499+12=511, which matches the size set in InitializeComponent.
            this.Width = RemoteCtrl.Width + 12;
            this.Height = RemoteCtrl.Height + 12;
        }

        protected override void StartCtrl()
        {
            this.RemoteCtrl.Start();
        }

        protected override void StopCtrl()
        {
            RemoteCtrl.Stop();
        }

        protected override void ExecSetUpEventHandler()
        {
            base.ExecSetUpEventHandler();
            // Removing each handler before adding it keeps exactly one subscription when setup
            // runs again without a STOPPED status in between. Removing a delegate that is not
            // attached has no effect.
            this.RemoteCtrl.UserKeyPressed -= new System.EventHandler<HoribaBAMRC.CommandEventArgs>(RemoteCtrl_CmdToSend);
            this.RemoteCtrl.UserKeyPressed += new System.EventHandler<HoribaBAMRC.CommandEventArgs>(RemoteCtrl_CmdToSend);
            this.RemoteCtrl.EStatus -= new System.EventHandler<HoribaBAMRC.StatusEvent>(RemoteCtrl_EStatus);
            this.RemoteCtrl.EStatus += new System.EventHandler<HoribaBAMRC.StatusEvent>(RemoteCtrl_EStatus);
        }

        void RemoteCtrl_EStatus(object sender, HoribaBAMRC.StatusEvent e)
        {
            // process the status received first
            this.ProcRemoteStatus(e.status);

            // re-wire to prevent status msg spiral
            RemoteControlStatus procStatus = base.DeviceStatus;
            // if finish stopping, reset the event handler
            if (procStatus == RemoteControlStatus.STOPPED)
            {
                // Once STOPPED, later key presses and statuses from the inner control are ignored
                // until the next start attaches the handlers again.
                this.RemoteCtrl.UserKeyPressed -= new System.EventHandler<HoribaBAMRC.CommandEventArgs>(RemoteCtrl_CmdToSend);
                this.RemoteCtrl.EStatus -= new System.EventHandler<HoribaBAMRC.StatusEvent>(RemoteCtrl_EStatus);
                this.RemoteCtrl.Clear_TextBox();
            }
        }

        void RemoteCtrl_CmdToSend(object sender, HoribaBAMRC.CommandEventArgs e)
        {
            // Any exception from forwarding the key is discarded here, so it does not reach the
            // inner control that raised the event.
            try 
            {
                if (DeviceStatus == RemoteControlStatus.STOPPED)
                { return; }
                this.ProcRemoteCmd(e.charToSend);
            }
            catch { }
        }

        /// <summary>
        /// Reached through the base's Low_PushByte on the control's thread; a STOPPED status skips
        /// the send.
        /// </summary>
        protected override void PushToCtrl(byte[] Data)
        {
            try
            {
                if (DeviceStatus == RemoteControlStatus.STOPPED)
                { return; }
                this.RemoteCtrl.TxSioOutputByte(Data);
            }
            catch { }
        }

        protected override void PushToCtrl(string Data)
        {
            try
            {
                if (DeviceStatus == RemoteControlStatus.STOPPED)
                { return; }
                this.RemoteCtrl.TxSioOutputString(Data);
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.RemoteCtrl = new HoribaBAMRC.BC1060Control();
            this.SuspendLayout();
            // 
            // RemoteCtrl
            // 
            this.RemoteCtrl.Location = new System.Drawing.Point(6, 6);
            this.RemoteCtrl.Name = "RemoteCtrl";
            this.RemoteCtrl.Size = new System.Drawing.Size(363, 499);
            this.RemoteCtrl.TabIndex = 0;
            // 
            // BC1060RemoteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RemoteCtrl);
            this.Name = "BC1060RemoteControl";
            this.Size = new System.Drawing.Size(375, 511);
            this.ResumeLayout(false);
        }
    }
}
