using System;
using System.ComponentModel;
using System.Threading;

namespace ClassLibraryGenericDevice.ThreadMessage
{
    /// <summary>
    /// Carries a message from the worker thread to the UI and holds the worker until the UI has
    /// handled it, so the UI sees the job as it was when the message was sent.
    /// </summary>
    public class ReportWaitControl
    {
        private readonly ManualResetEvent EventReleased = new ManualResetEvent(true);

        /// <summary>
        /// Reports through the worker's ProgressChanged and waits for Release.
        /// </summary>
        public void ReportAndWait(BackgroundWorker Worker, int ProgressPercent, object UserState)
        {
            EventReleased.Reset();
            Worker.ReportProgress(ProgressPercent, UserState);
            EventReleased.WaitOne();
        }

        public void Release()
        {
            EventReleased.Set();
        }
    }
}
