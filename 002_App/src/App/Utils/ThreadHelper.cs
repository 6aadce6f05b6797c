using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace App.Utils
{
    /// <summary>
    /// Runs work on the UI (main) thread from any thread.
    /// </summary>
    public static class ThreadHelper
    {
        /// <summary>
        /// Queues the action on the UI thread and returns at once.
        /// </summary>
        public static void RunOnUIThread(Action action)
        {
            Device.BeginInvokeOnMainThread(action);
        }

        /// <summary>
        /// Runs the asynchronous work on the UI thread; the task completes when that work does.
        /// </summary>
        public static Task RunOnUIThreadAsync(Func<Task> func)
        {
            return Device.InvokeOnMainThreadAsync(func);
        }
    }
}
