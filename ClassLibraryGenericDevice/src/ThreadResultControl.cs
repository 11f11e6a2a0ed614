using System;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// A status report from the thread to the UI: which job, its status, and the job itself (null
    /// when the report belongs to no queued job).
    /// </summary>
    public class ThreadResultControl : EventArgs
    {
        public ThreadResultControl(ThreadJobType JobToDo, ThreadJobStatusType JobStatus, ThreadJobControl JobCtrl)
        {
            this.JobToDo = JobToDo;
            this.JobStatus = JobStatus;
            this.JobCtrl = JobCtrl;
        }

        public ThreadJobType JobToDo { get; private set; }
        public ThreadJobStatusType JobStatus { get; private set; }
        public ThreadJobControl JobCtrl { get; private set; }
    }
}
