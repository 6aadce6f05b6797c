using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.Utils
{
    /// <summary>
    /// Merges concurrent calls that share a tag: while the work for a tag is running, every
    /// further call with that tag gets the same task instead of starting the work again. Once the
    /// work ends (with a result or an error), the next call starts it anew.
    /// </summary>
    public class SingletonTaskExecutor
    {
        private readonly Dictionary<string, Task> _running = new Dictionary<string, Task>();

        public Task<T> Execute<T>(Func<Task<T>> func, string loggingTag)
        {
            TaskCompletionSource<T> tcs;
            lock (_running)
            {
                if (_running.TryGetValue(loggingTag, out var current))
                {
                    return (Task<T>) current;
                }

                tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
                _running[loggingTag] = tcs.Task;
            }

            _ = Run(func, loggingTag, tcs);
            return tcs.Task;
        }

        private async Task Run<T>(Func<Task<T>> func, string loggingTag, TaskCompletionSource<T> tcs)
        {
            T result = default;
            Exception error = null;
            try
            {
                result = await func().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                error = ex;
            }

            // The tag is freed before the task completes, so a caller woken by the result that
            // asks again starts fresh work rather than getting this finished task.
            lock (_running)
            {
                _running.Remove(loggingTag);
            }

            if (error is OperationCanceledException)
            {
                tcs.SetCanceled();
            }
            else if (error != null)
            {
                tcs.SetException(error);
            }
            else
            {
                tcs.SetResult(result);
            }
        }
    }
}
