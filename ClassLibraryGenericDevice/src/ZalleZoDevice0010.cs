/*
 * Runs queued jobs on a BackgroundWorker through a pluggable thread-control object, and shows text
 * in a read-only rich text box. AddQueue starts the worker when it is idle, first creating a
 * default ZalleZoThread0010 if no control is set, and then hands the job to that control. DoWork
 * passes the worker and its arguments to the control's DoThreadJob. Each progress report carries a
 * ThreadResultControl, which is sent by status to a virtual hook and then an event. When the run
 * completes, a control created here is disposed and cleared, but one supplied through
 * SetThreadControl is kept.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryBase;

namespace ClassLibraryGenericDevice
{
    public partial class ZalleZoDevice0010: UserControl
    {
        /// <summary>
        /// Null until CreateDefaultThreadControl or SetThreadControl assigns it; AddQueue, DoWork
        /// and the progress handler use it without checking for null.
        /// </summary>
        protected InterfaceThreadControl<ThreadJobControl> ThreadCtrl = null;

        /// <summary>
        /// True when this control created ThreadCtrl and must dispose it after a run;
        /// SetThreadControl sets it false so a supplied control outlives the run.
        /// </summary>
        private bool ExecReleaseThreadCtrl = true;

        public ZalleZoDevice0010()
        {
            InitializeComponent();            
            // Replaces the designer font with a terminal font of the same size.
            this.Font = AccessoryLibrary.GetTerminalFont(Font.Size);
        }

        public void SendToDisplay(string Data)
        {
            RichTextBoxMessage.AppendText(Data);
        }

        protected virtual void CreateDefaultThreadControl()
        {
            // it will be executed on following conditions
            // (1) before queueing a job
            // (2) skip this function is the thread had been established

            if (ThreadCtrl == null)
            {
                ThreadCtrl = new ZalleZoThread0010(this);
                ExecReleaseThreadCtrl = true;
            }
        }
        
        public void SetThreadControl(InterfaceThreadControl<ThreadJobControl> ThreadCtrl)
        {
            if (ThreadCtrl == null)
            {
                MessageBox.Show("Null ThreadCtrl");
                return;
            }

            // The previous control is disposed if it implements IDisposable, whether it was
            // created here or supplied earlier.
            if (this.ThreadCtrl as IDisposable != null)
                (this.ThreadCtrl as IDisposable).Dispose();

            this.ThreadCtrl = ThreadCtrl;
            // Marks the new control as not owned, so Release_Object leaves it in place after the
            // worker finishes.
            ExecReleaseThreadCtrl = false;
        }

        protected void Release_Object()
        {
            if (ExecReleaseThreadCtrl)
            {
                if (ThreadCtrl as IDisposable != null)
                    (ThreadCtrl as IDisposable).Dispose();

                ThreadCtrl = null;
            }
        }

        /// <summary>
        /// The returned object reaches DoWork as e.Argument, and DoThreadJob receives it through e;
        /// subclasses may override to pass other data.
        /// </summary>
        protected virtual object BackGroundWorkerArgument()
        {
            CloudThreadArgumentControl Arg;
            Arg = new CloudThreadArgumentControl();
            Arg.DisplayCtrl = RichTextBoxMessage;
            return Arg;
        }

        public virtual void AddQueue(ThreadJobControl JobCtrl)
        {
            // The thread control must exist before the worker starts, because DoWork calls
            // ThreadCtrl.DoThreadJob. When the worker is already busy, the job only joins the
            // existing queue.
            if (!IsThreadRunning)
            {
                // create default thread control if there isn't one
                CreateDefaultThreadControl();

                BackgroundWorkerCtrl.RunWorkerAsync(BackGroundWorkerArgument());
            }

            // update memo
            JobCtrl.TimeAddInQueue = DateTime.Now;

            // add to queue
            ThreadCtrl.AddQueue(JobCtrl);
        }

        public void ClearQueue()
        {
            if (ThreadCtrl != null)
                ThreadCtrl.ClearQueue();
        }

        /// <summary>
        /// Returns 0 when there is no thread control, for example after an owned control was
        /// released at the end of a run.
        /// </summary>
        public int JobCount
        {
            get
            {
                if (ThreadCtrl != null)
                    return ThreadCtrl.GetQueueJobCount();
                else
                    return 0;
            }
        }

        public void Stop()
        {
            // Does nothing when the worker is idle. Otherwise it interrupts the current job and
            // requests cancellation, which takes effect only if DoThreadJob checks
            // CancellationPending.
            if (IsThreadRunning)
            {
                InterruptJob();
                BackgroundWorkerCtrl.CancelAsync();
            }
        }

        public Boolean IsThreadRunning
        {
            get
            {
                return BackgroundWorkerCtrl.IsBusy;
            }
        }

        protected void InterruptJob()
        {
            if (IsThreadRunning)
            {
                ThreadCtrl.InterruptJob();
            }
        }

        public event EventHandler OnThreadStarted;

        private void BackgroundWorkerCtrl_DoWork(object sender, DoWorkEventArgs e)
        {
            if (OnThreadStarted != null)
            {
                // BeginInvoke posts the event to the control's thread, so subscribers do not run
                // on the worker thread and DoWork does not wait for them.
                this.BeginInvoke(OnThreadStarted, new object[] { this, new EventArgs() });
            }

            ThreadCtrl.DoThreadJob(BackgroundWorkerCtrl, e);
        }

        public event EventHandler OnThreadTerminated;

        /// <summary>
        /// Release_Object runs before the event, so subscribers see ThreadCtrl already cleared when
        /// this control owned it.
        /// </summary>
        private void BackgroundWorkerCtrl_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // release the thread control object if it is created by this object
            Release_Object();

            // notify the parent class if there is subscriber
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
                // If UserState is not a ThreadResultControl, ResultInfo is null; the switch then
                // throws, and the catch shows the exception.
                ThreadResultControl ResultInfo = e.UserState as ThreadResultControl;

                // Any other status value matches no case, so neither a hook nor an event runs.
                switch (ResultInfo.JobStatus)
                {
                    case ThreadJobStatusType.Processing:
                        ExecWhenJobProcessing(ResultInfo);

                        if (OnJobStatusAvailable != null)
                        {
                            OnJobStatusAvailable(this, ResultInfo);
                        }
                        break;

                    case ThreadJobStatusType.Done:
                        ExecWhenJobDone(ResultInfo);

                        if (OnJobStatusAvailable != null)
                        {
                            OnJobStatusAvailable(this, ResultInfo);
                        }
                        break;

                    case ThreadJobStatusType.Failed:
                        ExecWhenJobFailed(ResultInfo);

                        if (OnJobStatusAvailable != null)
                        {
                            OnJobStatusAvailable(this, ResultInfo);
                        }
                        break;

                    case ThreadJobStatusType.Message:
                        ExecWhenMessageAvailable(ResultInfo);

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
                // Placed in finally so it runs after every report, even when a hook or subscriber
                // throws.
                ThreadCtrl.ReleaseManualResetEvent();
            }
        }

        /// <summary>
        /// These hooks are empty here; subclasses override them to act on each status before the
        /// matching event is raised.
        /// </summary>
        protected virtual void ExecWhenJobProcessing(ThreadResultControl ResultInfo)
        {
        }

        protected virtual void ExecWhenJobDone(ThreadResultControl ResultInfo)
        {
        }

        protected virtual void ExecWhenJobFailed(ThreadResultControl ResultInfo)
        {
        }

        protected virtual void ExecWhenMessageAvailable(ThreadResultControl ResultInfo)
        {
        }
    }
}
