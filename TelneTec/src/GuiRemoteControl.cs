/*
 * Hosts the BAM1022RC plugin control inside the common RemoteControlBase shell and bridges the
 * two. Start and stop requests go straight to the plugin. Commands the plugin raises go to
 * ProcRemoteCmd, and its status events go to ProcRemoteStatus. Data the base pushes back is
 * written with TxSioOutputByte. Once the base reports STOPPED, the handlers are detached, and
 * later pushes and commands are ignored.
 */
namespace TelneTec
{
    public class GuiRemoteControl : RemoteControlBase
    {
        System.ComponentModel.IContainer components;
        BAM1022RemoteControlPlugin.BAM1022RC RemoteCtrl;

        public GuiRemoteControl()
        {
            InitializeComponent();
            // The plugin sits at (6, 6), so adding 12 leaves a 6-pixel margin on every side: 480 x
            // 272 becomes 492 x 284.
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
        /// Each handler is removed before it is added, so repeated setup calls cannot subscribe
        /// twice and deliver every command and status event two times.
        /// </summary>
        protected override void ExecSetUpEventHandler()
        {
            base.ExecSetUpEventHandler();
            RemoteCtrl.CmdToSend -= RemoteCtrl_CmdToSend;
            RemoteCtrl.CmdToSend += RemoteCtrl_CmdToSend;
            RemoteCtrl.EStatus -= RemoteCtrl_EStatus;
            RemoteCtrl.EStatus += RemoteCtrl_EStatus;
        }

        /// <summary>
        /// DeviceStatus is read after ProcRemoteStatus, so the detach reacts to the status this
        /// event has just set.
        /// </summary>
        private void RemoteCtrl_EStatus(object sender, BAM1022RemoteControlPlugin.StatusEvent e)
        {
            ProcRemoteStatus(e.status);
            if (DeviceStatus == RemoteControlStatus.STOPPED)
            {
                RemoteCtrl.CmdToSend -= RemoteCtrl_CmdToSend;
                RemoteCtrl.EStatus -= RemoteCtrl_EStatus;
            }
        }

        /// <summary>
        /// Commands that arrive after a stop are dropped, and any exception raised while processing
        /// them is swallowed.
        /// </summary>
        private void RemoteCtrl_CmdToSend(object sender, BAM1022RemoteControlPlugin.CommandEventArgs e)
        {
            try
            {
                if (DeviceStatus == RemoteControlStatus.STOPPED)
                    return;
                ProcRemoteCmd(e.cmd);
            }
            catch
            {}
        }

        /// <summary>
        /// Exceptions from the plugin are swallowed, so a failed write gives the caller no sign.
        /// </summary>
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

        protected override void PushToCtrl(string Data)
        {
            try
            {
                if (DeviceStatus == RemoteControlStatus.STOPPED)
                    return;
                // Each char is cast to a byte, keeping only its low 8 bits: "AB" becomes {65, 66},
                // while U+0141 becomes 0x41.
                byte[] dataBuf = new byte [Data.Length];
                for (int i = 0; i < Data.Length; ++i)
                    dataBuf[i] = (byte)Data[i];
                RemoteCtrl.TxSioOutputByte(dataBuf);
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
            this.RemoteCtrl = new BAM1022RemoteControlPlugin.BAM1022RC();
            this.SuspendLayout();
            // 
            // RemoteCtrl
            // 
            this.RemoteCtrl.BackColor = System.Drawing.Color.White;
            this.RemoteCtrl.Location = new System.Drawing.Point(6, 6);
            this.RemoteCtrl.Name = "RemoteCtrl";
            this.RemoteCtrl.Size = new System.Drawing.Size(480, 272);
            this.RemoteCtrl.TabIndex = 1;
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RemoteCtrl);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(493, 287);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
