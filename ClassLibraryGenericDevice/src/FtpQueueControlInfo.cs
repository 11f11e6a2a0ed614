/*
 * Holds FTP jobs in a first-in, first-out queue that several threads can share. Adding and taking
 * a job are serialized by one mutex. FtpQueueJob carries the job kind, a retry budget that starts
 * at 3, a status that starts as failed, and the server and local file names. Its copy constructor
 * makes a separate job object that can be handed on while the original stays in use. The suspend
 * flag is only set and read here.
 */
using System.Collections.Generic;
using System.Threading;

namespace ClassLibraryGenericDevice {
    public class FtpQueueJob : NetWorkJobInfo {
        public FtpJobType Job;
        /// <summary>
        /// Counted down once per failed attempt by the worker loop; the job is re-queued while it
        /// stays above zero, so the default allows three attempts.
        /// </summary>
        public int Retry = 3;
        public FtpJobStatusType JobStatus = FtpJobStatusType.JobFailed;
        public string ServerFileName = string.Empty;
        public string LocalFileName = string.Empty;

        public FtpQueueJob() { }
        /// <summary>
        /// Copies this class's fields after the base copy, giving progress reports an object that
        /// later changes to the source job do not touch.
        /// </summary>
        public FtpQueueJob(FtpQueueJob JobCtrl)
            : base(JobCtrl) {
            Job = JobCtrl.Job;
            JobStatus = JobCtrl.JobStatus;
            Retry = JobCtrl.Retry;
            LocalFileName = JobCtrl.LocalFileName;
            ServerFileName = JobCtrl.ServerFileName;
        }
        public FtpQueueJob(NetWorkJobInfo ServerInfo) : base(ServerInfo) { }
    }

    public class FtpQueueControlInfo {
        private Queue<FtpQueueJob> JobQueue = new Queue<FtpQueueJob>();
        private Mutex MutexQueue = new Mutex(false);

        public void AddQueue(FtpQueueJob Job) {
            if (Job != null) {
                // The mutex is taken only around the enqueue and released in finally, so a
                // throwing Enqueue cannot leave other threads blocked.
                if (MutexQueue.WaitOne()) {
                    try {
                        JobQueue.Enqueue(Job);
                    } finally {
                        MutexQueue.ReleaseMutex();
                    }
                }
            }
        }
        public FtpQueueJob GetJobInQueue() {
            FtpQueueJob Job = null;
            if (MutexQueue.WaitOne()) {
                try {
                    // Checking Count under the same mutex means an empty queue returns null
                    // instead of Dequeue throwing; callers treat null as no more work.
                    if (JobQueue.Count > 0)
                        Job = JobQueue.Dequeue();
                } catch {
                    Job = null;
                } finally {
                    MutexQueue.ReleaseMutex();
                }
            }
            return Job;
        }
        
        public int JobCount {
            // Read without taking the mutex, so the value is only a snapshot and may already
            // differ by the time it is used.
            get { return JobQueue.Count; }
        }

        private bool _QueueSuspended = false;
        public bool QueueSuspended {
            get { return _QueueSuspended; }
        }

        public void SuspendQueue() {
            _QueueSuspended = true;
        }
        public void ResumeQueue() {
            _QueueSuspended = false;
        }
    }
}
