using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace App.Utils
{
    /// <summary>
    /// Runs asynchronous work to completion on the calling thread: while the work runs, this
    /// context is current and the continuations it posts are executed here, one by one, until
    /// the task is done. Any error of the task is thrown from Run. A continuation posted after
    /// that goes to the context that was current before Run.
    /// </summary>
    public class PumpingSyncContext : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback, object)> _queue =
            new BlockingCollection<(SendOrPostCallback, object)>();
        private SynchronizationContext _previous;

        public override void Post(SendOrPostCallback d, object state)
        {
            try
            {
                _queue.Add((d, state));
            }
            catch (InvalidOperationException) when (_queue.IsAddingCompleted)
            {
                if (_previous != null)
                    _previous.Post(d, state);
                else
                    ThreadPool.QueueUserWorkItem(_ => d(state));
            }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            throw new NotSupportedException("Synchronous sending is not supported.");
        }

        public void Run(Func<Task> func, CancellationToken cancellationToken = default)
        {
            var previous = _previous = Current;
            SetSynchronizationContext(this);
            try
            {
                var task = func() ?? throw new InvalidOperationException("No task to wait for.");
                task.ContinueWith(_ => _queue.CompleteAdding(), TaskScheduler.Default);

                foreach (var (callback, state) in _queue.GetConsumingEnumerable(cancellationToken))
                {
                    callback(state);
                }

                task.GetAwaiter().GetResult();
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }
    }
}
