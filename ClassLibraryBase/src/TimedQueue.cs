using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClassLibraryBase
{
    /// <summary>
    /// A queue emptied by a timer: items may be added from any thread, and every Interval ms
    /// each waiting item is handed, in order, to OnCheckQueue on the thread that created the
    /// queue (the UI thread).
    /// </summary>
    public class TimedQueue<T>
    {
        public class JobArgs<TItem> : EventArgs
        {
            public TItem QueueItem { get; private set; }

            public JobArgs(TItem QueueItem)
            {
                this.QueueItem = QueueItem;
            }
        }

        public event EventHandler<JobArgs<T>> OnCheckQueue;

        private readonly Queue<T> Queue = new Queue<T>();
        private readonly object QueueLock = new object();
        private readonly Timer TimerCheckQueue;
        private bool Checking;

        public TimedQueue(int Interval)
        {
            TimerCheckQueue = new Timer();
            TimerCheckQueue.Interval = Interval;
            TimerCheckQueue.Tick += TimerCheckQueue_Tick;
            TimerCheckQueue.Start();
        }

        public void AddToQueue(T Item)
        {
            lock (QueueLock)
            {
                Queue.Enqueue(Item);
            }
        }

        public void Clear()
        {
            lock (QueueLock)
            {
                Queue.Clear();
            }
        }

        private void TimerCheckQueue_Tick(object sender, EventArgs e)
        {
            // A handler that shows a dialog lets the timer tick again inside it; the items are
            // still handed out one after another, not nested.
            if (Checking)
                return;

            Checking = true;
            try
            {
                while (true)
                {
                    T Item;
                    lock (QueueLock)
                    {
                        if (Queue.Count == 0)
                            break;
                        Item = Queue.Dequeue();
                    }
                    if (OnCheckQueue != null)
                        OnCheckQueue(this, new JobArgs<T>(Item));
                }
            }
            finally
            {
                Checking = false;
            }
        }
    }
}
