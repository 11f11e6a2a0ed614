using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using ClassLibraryGenericDevice.ThreadMessage;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// The handlers of a job thread: each job type is bound to the method that does it.
    /// </summary>
    public abstract class GenericThreadControl<TJobType, TJobCtrl>
    {
        public delegate bool DelegateThreadJobExec(TJobCtrl JobCtrl);

        public class JobRegisterControl
        {
            public JobRegisterControl(TJobType JobToDo, DelegateThreadJobExec DelegateThreadJob)
            {
                this.JobToDo = JobToDo;
                this.DelegateThreadJob = DelegateThreadJob;
            }

            public TJobType JobToDo { get; private set; }
            public DelegateThreadJobExec DelegateThreadJob { get; private set; }
        }

        protected List<JobRegisterControl> ListJobRegister = new List<JobRegisterControl>();

        protected virtual void RegisterThreadJob(JobRegisterControl JobRegister)
        {
            ListJobRegister.Add(JobRegister);
        }
    }

    /// <summary>
    /// A job queue worked on a BackgroundWorker. The UI queues jobs; DoThreadJob, the worker's
    /// DoWork, waits for them and hands each to ExecThreadJob until one answers StopLoop. Every
    /// progress report waits until the UI calls ReleaseManualResetEvent.
    /// </summary>
    public abstract class GenericThreadControl0000<TJobType, TJobCtrl> : GenericThreadControl<TJobType, TJobCtrl>
    {
        private readonly Queue<TJobCtrl> JobQueue = new Queue<TJobCtrl>();
        private readonly AutoResetEvent EventJobAdded = new AutoResetEvent(false);
        private readonly ReportWaitControl ReportWait = new ReportWaitControl();
        private BackgroundWorker ThreadWorker = null;
        private volatile bool InterruptJobPending = false;
        private volatile bool LeaveLoopPending = false;

        protected object ParentCtrl { get; private set; }

        public GenericThreadControl0000(object ParentCtrl)
        {
            this.ParentCtrl = ParentCtrl;
        }

        #region Queue

        public void AddQueue(TJobCtrl JobCtrl)
        {
            lock (JobQueue)
            {
                JobQueue.Enqueue(JobCtrl);
            }
            EventJobAdded.Set();
        }

        public void ClearQueue()
        {
            lock (JobQueue)
            {
                JobQueue.Clear();
            }
        }

        public int GetQueueJobCount()
        {
            lock (JobQueue)
            {
                return JobQueue.Count;
            }
        }

        #endregion

        #region Interrupt and Cancel

        /// <summary>
        /// Asks the running job to stop; it stays asked until ResetJob.
        /// </summary>
        public virtual void InterruptJob()
        {
            InterruptJobPending = true;
        }

        public virtual void ResetJob()
        {
            InterruptJobPending = false;
        }

        protected bool IsInterruptJobPending
        {
            get { return InterruptJobPending; }
        }

        protected bool IsCancelThreadWorkerPending
        {
            get { return ThreadWorker != null && ThreadWorker.CancellationPending; }
        }

        #endregion

        #region Report

        /// <summary>
        /// Sends the result to the UI (ProgressChanged) and waits until the UI releases it.
        /// </summary>
        protected void ReportProgressAndWait(int ProgressPercent, ThreadResultControl Result)
        {
            if (ThreadWorker != null)
            {
                ReportWait.ReportAndWait(ThreadWorker, ProgressPercent, Result);
            }
        }

        public void ReleaseManualResetEvent()
        {
            ReportWait.Release();
        }

        #endregion

        #region Thread Loop

        public void DoThreadJob(BackgroundWorker Worker, DoWorkEventArgs e)
        {
            ThreadWorker = Worker;
            LeaveLoopPending = false;
            if (ExecBeforeThreadLoop(Worker, e))
            {
                bool TerminateRequested = false;
                while (true)
                {
                    // A cancel is turned into the thread's own closing jobs once; the loop then
                    // runs them and leaves on the job that answers StopLoop.
                    if (Worker.CancellationPending && !TerminateRequested)
                    {
                        TerminateRequested = true;
                        TerminateThread();
                    }

                    TJobCtrl JobCtrl = default(TJobCtrl);
                    bool JobAvailable = false;
                    lock (JobQueue)
                    {
                        if (JobQueue.Count > 0)
                        {
                            JobCtrl = JobQueue.Dequeue();
                            JobAvailable = true;
                        }
                    }

                    if (!JobAvailable)
                    {
                        if (LeaveLoopPending) { break; }
                        EventJobAdded.WaitOne(100);
                        continue;
                    }

                    if (ExecThreadJob(JobCtrl) == ExecThreadJobResult.StopLoop)
                    {
                        break;
                    }
                }
                ExecAfterThreadLoop(Worker, e);
            }
            e.Cancel = Worker.CancellationPending;
        }

        /// <summary>
        /// Takes what the loop needs from the worker argument; false leaves without running a job.
        /// </summary>
        protected virtual bool ExecBeforeThreadLoop(BackgroundWorker Worker, DoWorkEventArgs e)
        {
            return true;
        }

        protected virtual void ExecAfterThreadLoop(BackgroundWorker Worker, DoWorkEventArgs e)
        {
        }

        protected abstract ExecThreadJobResult ExecThreadJob(TJobCtrl JobCtrl);

        /// <summary>
        /// Runs when the worker is cancelled: drops the waiting jobs and leaves the loop once it is
        /// idle. A thread that must close something first queues its own closing jobs instead.
        /// </summary>
        protected virtual void TerminateThread()
        {
            ClearQueue();
            InterruptJob();
            LeaveLoopPending = true;
        }

        #endregion
    }
}
