/*
 * Collects startup work. Add starts an item on the thread pool at once, while AddMt only records
 * it. Wait then starts each recorded item on the caller's thread and waits for those items and the
 * pool tasks together.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TelleTix.Core.Initialization
{
    public class InitQueue
    {
        private readonly InitContext          _context;
        private readonly List<Task>           _tasks   = new List<Task>();
        private readonly List<InitializationItem> _mtqueue = new List<InitializationItem>();

        public InitQueue(InitContext ctx)
        {
            _context = ctx;
        }

        public void Add(InitializationItem t)
        {
            _tasks.Add(Task.Run(() => t.ExecuteAsync(_context)));
        }

        public void AddMt(InitializationItem t)
        {
            _mtqueue.Add(t);
        }

        public void Clear()
        {
            _tasks.Clear();
            _mtqueue.Clear();
        }

        public Task Wait()
        {
            // Recorded items start again on every Wait call.
            return Task.WhenAll(_mtqueue.Select(x => x.ExecuteAsync(_context)).Concat(_tasks).ToArray());
        }
    }
}
