namespace ClassLibraryGenericDevice
{
    partial class TerminalDeviceBase0010
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.PanelExec = new System.Windows.Forms.Panel();
            this.PanelFuncButton = new System.Windows.Forms.Panel();
            this.PanelTerminalSignal = new System.Windows.Forms.Panel();
            this.PanelTerminal = new System.Windows.Forms.Panel();
            this.TerminalCtrl = new ClassLibraryBase.TerminalControl();
            this.CommConfigCtrl = new System.Windows.Forms.Panel();
            this.VistaButtonCTS = new ClassLibraryBase.VistaButton();
            this.VistaButtonRTS = new ClassLibraryBase.VistaButton();
            this.VistaButtonDCD = new ClassLibraryBase.VistaButton();
            this.VistaButtonDSR = new ClassLibraryBase.VistaButton();
            this.VistaButtonDTR = new ClassLibraryBase.VistaButton();
            this.VistaButtonTXD = new ClassLibraryBase.VistaButton();
            this.VistaButtonRXD = new ClassLibraryBase.VistaButton();
            this.VistaButtonClearTerminal = new ClassLibraryBase.VistaButton();
            this.VistaButtonLoggerType = new ClassLibraryBase.VistaButton();
            this.VistaButtonExtendFunc = new ClassLibraryBase.VistaButton();
            this.BackgroundWorkerCtrl = new System.ComponentModel.BackgroundWorker();
            this.TimerPortStatus = new System.Windows.Forms.Timer(this.components);
            this.PanelExec.SuspendLayout();
            this.PanelFuncButton.SuspendLayout();
            this.PanelTerminalSignal.SuspendLayout();
            this.PanelTerminal.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelExec
            // 
            this.PanelExec.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelExec.Location = new System.Drawing.Point(0, 0);
            this.PanelExec.Name = "PanelExec";
            this.PanelExec.Size = new System.Drawing.Size(608, 30);
            this.PanelExec.TabIndex = 0;
            // 
            // PanelFuncButton
            // 
            this.PanelFuncButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelFuncButton.Location = new System.Drawing.Point(0, 30);
            this.PanelFuncButton.Name = "PanelFuncButton";
            this.PanelFuncButton.Size = new System.Drawing.Size(608, 30);
            this.PanelFuncButton.TabIndex = 1;
            // 
            // PanelTerminalSignal
            // 
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonExtendFunc);
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonLoggerType);
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonClearTerminal);
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonRXD);
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonTXD);
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonDTR);
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonDSR);
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonDCD);
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonRTS);
            this.PanelTerminalSignal.Controls.Add(this.VistaButtonCTS);
            this.PanelTerminalSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTerminalSignal.Location = new System.Drawing.Point(0, 60);
            this.PanelTerminalSignal.Name = "PanelTerminalSignal";
            this.PanelTerminalSignal.Size = new System.Drawing.Size(608, 27);
            this.PanelTerminalSignal.TabIndex = 2;
            // 
            // PanelTerminal
            // 
            this.PanelTerminal.Controls.Add(this.TerminalCtrl);
            this.PanelTerminal.Controls.Add(this.CommConfigCtrl);
            this.PanelTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelTerminal.Location = new System.Drawing.Point(0, 87);
            this.PanelTerminal.Name = "PanelTerminal";
            this.PanelTerminal.Size = new System.Drawing.Size(608, 350);
            this.PanelTerminal.TabIndex = 3;
            // 
            // TerminalCtrl
            // 
            this.TerminalCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TerminalCtrl.Location = new System.Drawing.Point(0, 0);
            this.TerminalCtrl.Name = "TerminalCtrl";
            this.TerminalCtrl.Size = new System.Drawing.Size(456, 350);
            this.TerminalCtrl.TabIndex = 0;
            // 
            // CommConfigCtrl
            // 
            this.CommConfigCtrl.Dock = System.Windows.Forms.DockStyle.Right;
            this.CommConfigCtrl.Location = new System.Drawing.Point(456, 0);
            this.CommConfigCtrl.Name = "CommConfigCtrl";
            this.CommConfigCtrl.Size = new System.Drawing.Size(152, 350);
            this.CommConfigCtrl.TabIndex = 1;
            // 
            // VistaButtonCTS
            // 
            this.VistaButtonCTS.ButtonText = "CTS";
            this.VistaButtonCTS.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonCTS.Enabled = false;
            this.VistaButtonCTS.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonCTS.Name = "VistaButtonCTS";
            this.VistaButtonCTS.Size = new System.Drawing.Size(50, 24);
            this.VistaButtonCTS.TabIndex = 0;
            // 
            // VistaButtonRTS
            // 
            this.VistaButtonRTS.ButtonText = "RTS";
            this.VistaButtonRTS.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonRTS.Enabled = false;
            this.VistaButtonRTS.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonRTS.Name = "VistaButtonRTS";
            this.VistaButtonRTS.Size = new System.Drawing.Size(50, 24);
            this.VistaButtonRTS.TabIndex = 1;
            // 
            // VistaButtonDCD
            // 
            this.VistaButtonDCD.ButtonText = "DCD";
            this.VistaButtonDCD.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonDCD.Enabled = false;
            this.VistaButtonDCD.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonDCD.Name = "VistaButtonDCD";
            this.VistaButtonDCD.Size = new System.Drawing.Size(50, 24);
            this.VistaButtonDCD.TabIndex = 2;
            // 
            // VistaButtonDSR
            // 
            this.VistaButtonDSR.ButtonText = "DSR";
            this.VistaButtonDSR.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonDSR.Enabled = false;
            this.VistaButtonDSR.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonDSR.Name = "VistaButtonDSR";
            this.VistaButtonDSR.Size = new System.Drawing.Size(50, 24);
            this.VistaButtonDSR.TabIndex = 3;
            // 
            // VistaButtonDTR
            // 
            this.VistaButtonDTR.ButtonText = "DTR";
            this.VistaButtonDTR.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonDTR.Enabled = false;
            this.VistaButtonDTR.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonDTR.Name = "VistaButtonDTR";
            this.VistaButtonDTR.Size = new System.Drawing.Size(50, 24);
            this.VistaButtonDTR.TabIndex = 4;
            // 
            // VistaButtonTXD
            // 
            this.VistaButtonTXD.ButtonText = "TXD";
            this.VistaButtonTXD.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonTXD.Enabled = false;
            this.VistaButtonTXD.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonTXD.Name = "VistaButtonTXD";
            this.VistaButtonTXD.Size = new System.Drawing.Size(50, 24);
            this.VistaButtonTXD.TabIndex = 5;
            // 
            // VistaButtonRXD
            // 
            this.VistaButtonRXD.ButtonText = "RXD";
            this.VistaButtonRXD.Dock = System.Windows.Forms.DockStyle.Left;
            this.VistaButtonRXD.Enabled = false;
            this.VistaButtonRXD.ForeColor = System.Drawing.Color.DimGray;
            this.VistaButtonRXD.Name = "VistaButtonRXD";
            this.VistaButtonRXD.Size = new System.Drawing.Size(50, 24);
            this.VistaButtonRXD.TabIndex = 6;
            // 
            // VistaButtonClearTerminal
            // 
            this.VistaButtonClearTerminal.ButtonText = "C";
            this.VistaButtonClearTerminal.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonClearTerminal.Name = "VistaButtonClearTerminal";
            this.VistaButtonClearTerminal.Size = new System.Drawing.Size(24, 24);
            this.VistaButtonClearTerminal.TabIndex = 7;
            this.VistaButtonClearTerminal.Click += new System.EventHandler(this.VistaButtonClearTerminal_Click);
            // 
            // VistaButtonLoggerType
            // 
            this.VistaButtonLoggerType.ButtonText = "";
            this.VistaButtonLoggerType.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonLoggerType.Enabled = false;
            this.VistaButtonLoggerType.Name = "VistaButtonLoggerType";
            this.VistaButtonLoggerType.Size = new System.Drawing.Size(143, 24);
            this.VistaButtonLoggerType.TabIndex = 8;
            // 
            // VistaButtonExtendFunc
            // 
            this.VistaButtonExtendFunc.ButtonText = "...";
            this.VistaButtonExtendFunc.Dock = System.Windows.Forms.DockStyle.Right;
            this.VistaButtonExtendFunc.Name = "VistaButtonExtendFunc";
            this.VistaButtonExtendFunc.Size = new System.Drawing.Size(24, 24);
            this.VistaButtonExtendFunc.TabIndex = 9;
            this.VistaButtonExtendFunc.Click += new System.EventHandler(this.VistaButtonExtendFunc_Click);
            // 
            // BackgroundWorkerCtrl
            // 
            this.BackgroundWorkerCtrl.WorkerReportsProgress = true;
            this.BackgroundWorkerCtrl.WorkerSupportsCancellation = true;
            this.BackgroundWorkerCtrl.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerCtrl_DoWork);
            this.BackgroundWorkerCtrl.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorkerCtrl_ProgressChanged);
            this.BackgroundWorkerCtrl.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerCtrl_RunWorkerCompleted);
            // 
            // TimerPortStatus
            // 
            this.TimerPortStatus.Enabled = true;
            this.TimerPortStatus.Interval = 250;
            this.TimerPortStatus.Tick += new System.EventHandler(this.TimerPortStatus_Tick);
            // 
            // TerminalDeviceBase0010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelTerminal);
            this.Controls.Add(this.PanelTerminalSignal);
            this.Controls.Add(this.PanelFuncButton);
            this.Controls.Add(this.PanelExec);
            this.Name = "TerminalDeviceBase0010";
            this.Size = new System.Drawing.Size(608, 437);
            this.PanelExec.ResumeLayout(false);
            this.PanelFuncButton.ResumeLayout(false);
            this.PanelTerminalSignal.ResumeLayout(false);
            this.PanelTerminal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected ClassLibraryBase.TerminalControl TerminalCtrl;
        protected System.Windows.Forms.Panel CommConfigCtrl;
        protected System.Windows.Forms.Panel PanelExec;
        protected System.Windows.Forms.Panel PanelFuncButton;
        protected System.Windows.Forms.Panel PanelTerminalSignal;
        protected System.Windows.Forms.Panel PanelTerminal;
        protected ClassLibraryBase.VistaButton VistaButtonCTS;
        protected ClassLibraryBase.VistaButton VistaButtonRTS;
        protected ClassLibraryBase.VistaButton VistaButtonDCD;
        protected ClassLibraryBase.VistaButton VistaButtonDSR;
        protected ClassLibraryBase.VistaButton VistaButtonDTR;
        protected ClassLibraryBase.VistaButton VistaButtonTXD;
        protected ClassLibraryBase.VistaButton VistaButtonRXD;
        protected ClassLibraryBase.VistaButton VistaButtonClearTerminal;
        protected ClassLibraryBase.VistaButton VistaButtonLoggerType;
        private ClassLibraryBase.VistaButton VistaButtonExtendFunc;
        private System.ComponentModel.BackgroundWorker BackgroundWorkerCtrl;
        private System.Windows.Forms.Timer TimerPortStatus;
    }
}
