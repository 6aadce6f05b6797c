/*
 * Base for initialization steps that wait on other steps before running. Each item owns a
 * completion source whose task is what dependents await. ExecuteAsync waits for every dependency,
 * runs the subclass step, then completes its own task with success or with the thrown exception,
 * so a failure reaches every dependent. DependsOn must be called before ExecuteAsync to have any
 * effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TelleTix.Core.Initialization
{
    public abstract class InitializationItem
    {
        private readonly List<InitializationItem> _dependencies = new List<InitializationItem>();
        private readonly bool                     _mainThread;
        private readonly TaskCompletionSource<bool> _tcs;

        protected abstract Task Execute(InitContext ctx);

        protected InitializationItem(bool mainThread = false)
        {
            _mainThread = mainThread;
            // Continuations run asynchronously, so dependents awaiting this task never run inline
            // inside SetResult or SetException.
            _tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        public string Name { get; set; }

        public Task Task => _tcs.Task;

        private Task DependedTask()
        {
            return _dependencies.Count == 0 ? Task.CompletedTask : Task.WhenAll(_dependencies.Select(x => x.Task).ToArray());
        }

        public async Task ExecuteAsync(InitContext ctx)
        {
            try
            {
                // Main-thread items resume on the captured context after their dependencies
                // finish; other items may continue on any thread.
                await DependedTask().ConfigureAwait(_mainThread);
                global::App.Utils.Diagnostics.Timestamp.Get();
                await Execute(ctx).ConfigureAwait(false);
                _tcs.SetResult(true);
            }
            catch (Exception e)
            {
                _tcs.SetException(e);
                // Rethrowing lets the caller of ExecuteAsync see the failure too, besides those
                // awaiting Task.
                throw;
            }
        }

        public InitializationItem DependsOn(params InitializationItem[] t)
        {
            _dependencies.AddRange(t);
            return this;
        }
    }
}
