using System.Diagnostics;
using System.Threading;

namespace ClassLibraryBase
{
    /// <summary>
    /// A count-down for polling loops: started with the long or the short wait time (ms), it
    /// reports whether the time is up; Sleep pauses the loop between polls.
    /// </summary>
    public class WaitControl
    {
        private const int PollInterval = 100;

        private readonly int LongWaitTime;
        private readonly int ShortWaitTime;
        private readonly Stopwatch Watch = new Stopwatch();
        private int WaitTime;

        public WaitControl(int LongWaitTime, int ShortWaitTime)
        {
            this.LongWaitTime = LongWaitTime;
            this.ShortWaitTime = ShortWaitTime;
        }

        public void StartLongTimerCountDown()
        {
            WaitTime = LongWaitTime;
            Watch.Restart();
        }

        public void StartShortTimerCountDown()
        {
            WaitTime = ShortWaitTime;
            Watch.Restart();
        }

        public bool NotTimeOut()
        {
            return Watch.ElapsedMilliseconds < WaitTime;
        }

        public void Sleep()
        {
            Thread.Sleep(PollInterval);
        }
    }
}
