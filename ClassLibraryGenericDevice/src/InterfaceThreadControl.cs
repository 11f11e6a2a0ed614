using System;
using System.ComponentModel;

namespace ClassLibraryGenericDevice
{
    /// <summary>
    /// What a device control needs from the thread it runs on its BackgroundWorker.
    /// </summary>
    public interface InterfaceThreadControl<T>
    {
        void AddQueue(T JobCtrl);
        void ClearQueue();
        int GetQueueJobCount();
        void InterruptJob();

        /// <summary>
        /// The worker's DoWork: runs the job loop until a job stops it.
        /// </summary>
        void DoThreadJob(BackgroundWorker Worker, DoWorkEventArgs e);

        /// <summary>
        /// Called by the UI when it has handled a progress report, so the waiting thread goes on.
        /// </summary>
        void ReleaseManualResetEvent();
    }
}
