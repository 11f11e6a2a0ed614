/*
 * Hosts a terminal and a device thread: AddQueue starts the BackgroundWorker on the first job,
 * DoWork hands the worker to ThreadCtrl.DoThreadJob, and each progress report is routed to
 * OnJobStatusAvailable or OnMessageAvailable before the waiting thread is released. When the
 * worker completes, a thread control built here is disposed and dropped, so the next AddQueue
 * builds a new one, while one set through SetThreadControl is kept across runs. A timer polls the
 * terminal's port every 250 ms to colour the TXD, RXD, DTR and DCD lights.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryBase;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// A terminal with its port-status lights that runs a device thread on its BackgroundWorker.
    /// Jobs are queued here; the thread's reports come back as OnJobStatusAvailable (Processing,
    /// Done, Failed) and OnMessageAvailable (Message).
    /// </summary>
    public partial class TerminalDeviceBase0010 : UserControl
    {
        /// <summary>
        /// Null until the first AddQueue or SetThreadControl; ClearQueue checks for null, but
        /// InterruptJob and the worker handlers count on a running worker meaning it is set.
        /// </summary>
        protected InterfaceThreadControl<ThreadJobControl> ThreadCtrl = null;

        /// <summary>
        /// True while ThreadCtrl belongs to this control and must be disposed by Release_Object
        /// once the worker completes.
        /// </summary>
        protected bool ExecReleaseThreadCtrl = true;

        public TerminalDeviceBase0010()
        {
            InitializeComponent();
        }

        public virtual void GlobalizeText()
        {
        }

        protected virtual void CreateDefaultThreadControl()
        {
            // Runs before a job is queued; a thread that is already set is kept.
            if (ThreadCtrl == null)
            {
                ThreadCtrl = new TerminalThreadBase0010(this);
                ExecReleaseThreadCtrl = true;
            }
        }

        public void SetThreadControl(InterfaceThreadControl<ThreadJobControl> ThreadCtrl)
        {
            // A null argument is refused with a message box, and the current thread control stays
            // in place.
            if (ThreadCtrl == null)
            {
                MessageBox.Show("Null ThreadCtrl");
                return;
            }

            // The replaced control is disposed only if it implements IDisposable, since the
            // as-cast yields null otherwise.
            if (this.ThreadCtrl as IDisposable != null)
                (this.ThreadCtrl as IDisposable).Dispose();

            this.ThreadCtrl = ThreadCtrl;
            // A control supplied from outside is never released; only the default one is released
            // after each run and rebuilt on the next AddQueue.
            ExecReleaseThreadCtrl = false;
        }

        protected void Release_Object()
        {
            // A control set through SetThreadControl is skipped here, so it survives every run;
            // only the default one is cleared, which lets CreateDefaultThreadControl build it
            // again.
            if (ExecReleaseThreadCtrl)
            {
                if (ThreadCtrl as IDisposable != null)
                    (ThreadCtrl as IDisposable).Dispose();

                ThreadCtrl = null;
            }
        }

        /// <summary>
        /// The object given to RunWorkerAsync, which DoThreadJob later finds as e.Argument; an
        /// override can return a different argument object.
        /// </summary>
        protected virtual object BackGroundWorkerArgument()
        {
            TerminalThreadArgumentControl Arg = new TerminalThreadArgumentControl();
            Arg.TerminalCtrl = TerminalCtrl;
            return Arg;
        }

        public virtual void AddQueue(ThreadJobControl JobCtrl)
        {
            // The worker is started only when it is idle; it then waits for jobs until a job stops
            // its loop.
            if (!IsThreadRunning)
            {
                // Must come before RunWorkerAsync, because DoWork calls ThreadCtrl.DoThreadJob and
                // would find null otherwise.
                CreateDefaultThreadControl();

                // Runs only while IsBusy is false, since RunWorkerAsync throws on a busy worker.
                BackgroundWorkerCtrl.RunWorkerAsync(BackGroundWorkerArgument());
            }

            // Queued after the start as well; a control built on GenericThreadControl0000 waits
            // for jobs in 100 ms steps, so a job added just after the start is still found.
            ThreadCtrl.AddQueue(JobCtrl);
        }

        public void ClearQueue()
        {
            if (ThreadCtrl != null)
                ThreadCtrl.ClearQueue();
        }

        public void InterruptJob()
        {
            // Does nothing while the worker is idle, when ThreadCtrl may be null.
            if (IsThreadRunning)
            {
                ThreadCtrl.InterruptJob();
            }
        }

        /// <summary>
        /// Stops the running job and cancels the worker: the thread then closes the port and leaves
        /// its loop.
        /// </summary>
        public void Disconnect()
        {
            if (IsThreadRunning)
            {
                // Interrupting first lets a long job end early so the loop reaches its cancel
                // check; a GenericThreadControl0000 loop then runs TerminateThread and sets
                // e.Cancel.
                InterruptJob();
                BackgroundWorkerCtrl.CancelAsync();
            }
        }

        public bool IsThreadRunning
        {
            get
            {
                return BackgroundWorkerCtrl.IsBusy;
            }
        }

        public bool PortStatus
        {
            get
            {
                return TerminalCtrl.PortStatus;
            }
        }

        #region Panels

        private bool _CommConfigEnabled = true;
        public bool CommConfigEnabled
        {
            get { return _CommConfigEnabled; }
            // The setter both disables and hides the config panel, so the fill-docked terminal
            // takes the freed width.
            set
            {
                _CommConfigEnabled = value;
                CommConfigCtrl.Enabled = value;
                CommConfigCtrl.Visible = value;
            }
        }

        private bool _ExtendFuncSwitchVisible = true;
        public bool ExtendFuncSwitchVisible
        {
            get { return _ExtendFuncSwitchVisible; }
            set
            {
                _ExtendFuncSwitchVisible = value;
                VistaButtonExtendFunc.Visible = value;
            }
        }

        private bool _PanelExecVisible = true;
        public bool PanelExecVisible
        {
            get { return _PanelExecVisible; }
            set
            {
                _PanelExecVisible = value;
                PanelExec.Visible = value;
            }
        }

        private bool _PanelFuncButtonVisible = true;
        public bool PanelFuncButtonVisible
        {
            get { return _PanelFuncButtonVisible; }
            set
            {
                _PanelFuncButtonVisible = value;
                PanelFuncButton.Visible = value;
            }
        }

        private bool _PanelTerminalSignalVisible = true;
        public bool PanelTerminalSignalVisible
        {
            get { return _PanelTerminalSignalVisible; }
            set
            {
                _PanelTerminalSignalVisible = value;
                PanelTerminalSignal.Visible = value;
            }
        }

        private void VistaButtonExtendFunc_Click(object sender, EventArgs e)
        {
            // Toggles through the property, so the stored flag and the panel stay in step.
            PanelFuncButtonVisible = !PanelFuncButtonVisible;
        }

        private void VistaButtonClearTerminal_Click(object sender, EventArgs e)
        {
            TerminalCtrl.ClearTerminal();
        }

        #endregion

        #region Port-Status Lights

        private void SetLight(VistaButton Light, bool IsOn)
        {
            Color LightColor = IsOn ? TerminalCtrl.StatusOnColor : TerminalCtrl.StatusOffColor;
            // The colour is written only when it differs, so each 250 ms tick touches only lights
            // that changed.
            if (Light.ForeColor != LightColor)
            {
                Light.ForeColor = LightColor;
            }
        }

        private void TimerPortStatus_Tick(object sender, EventArgs e)
        {
            // Every light is off while the port is closed; for example DTR gets StatusOffColor
            // even when DTRstatus is true, because IsPortOpen && DTRstatus is false. CTS, RTS and
            // DSR are not set here and keep their designer colour.
            bool IsPortOpen = TerminalCtrl.PortStatus;
            SetLight(VistaButtonTXD, IsPortOpen);
            SetLight(VistaButtonRXD, IsPortOpen);
            SetLight(VistaButtonDTR, IsPortOpen && TerminalCtrl.DTRstatus);
            SetLight(VistaButtonDCD, IsPortOpen && TerminalCtrl.DCDstatus);
        }

        #endregion

        #region Thread Events

        public event EventHandler OnThreadTerminated;

        private void BackgroundWorkerCtrl_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and stays inside DoThreadJob until the thread control's
            // loop ends.
            ThreadCtrl.DoThreadJob(BackgroundWorkerCtrl, e);
        }

        private void BackgroundWorkerCtrl_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // release the thread control object if it is created by this object
            Release_Object();

            // Raised after Release_Object, so handlers find ThreadCtrl already cleared when it was
            // the default one.
            if (OnThreadTerminated != null)
            {
                OnThreadTerminated(this, new EventArgs());
            }
        }

        public event EventHandler<ThreadResultControl> OnMessageAvailable;
        public event EventHandler<ThreadResultControl> OnJobStatusAvailable;

        private void BackgroundWorkerCtrl_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // A UserState that is not a ThreadResultControl gives null here, and the switch
                // then throws into the catch, which shows the exception; the finally still
                // releases the thread.
                ThreadResultControl ResultInfo = e.UserState as ThreadResultControl;

                // Processing, Done and Failed go to the job-status event and Message to the
                // message event; any other status raises neither.
                switch (ResultInfo.JobStatus)
                {
                    case ThreadJobStatusType.Processing:
                    case ThreadJobStatusType.Done:
                    case ThreadJobStatusType.Failed:
                        if (OnJobStatusAvailable != null)
                        {
                            OnJobStatusAvailable(this, ResultInfo);
                        }
                        break;

                    case ThreadJobStatusType.Message:
                        if (OnMessageAvailable != null)
                        {
                            OnMessageAvailable(this, ResultInfo);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                AccessoryLibrary.ShowException(ex);
            }
            finally
            {
                // Always release the thread, which waits for this report to be handled.
                ThreadCtrl.ReleaseManualResetEvent();
            }
        }

        #endregion
    }
}
