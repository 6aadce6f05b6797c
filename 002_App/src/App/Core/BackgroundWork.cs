using System;
using System.Threading.Tasks;
using TelleTix.Core.Tracking;

namespace App.Core
{
    /// <summary>
    /// Low-priority work kept out of start-up and login paths: each item runs once its delay
    /// (counted from when it was queued) has passed and the items queued before it have finished,
    /// one at a time, off the UI thread. A failing item is reported and does not stop the queue.
    /// </summary>
    public static class BackgroundWork
    {
        private static readonly object Lock = new object();
        private static Task _tail = Task.CompletedTask;

        public static bool TryEnqueue(Func<Task> work, int delayMs)
        {
            var delay = Task.Delay(delayMs);
            lock (Lock)
            {
                _tail = _tail.ContinueWith(_ => Run(delay, work), TaskScheduler.Default).Unwrap();
            }

            return true;
        }

        private static async Task Run(Task delay, Func<Task> work)
        {
            await delay.ConfigureAwait(false);
            try
            {
                await work().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Tracker.Report(ex, Levels.Warning, nameof(BackgroundWork));
            }
        }
    }
}
