/*
 * Incoming event that carries a widget id and a TaskCompletionSource. The code that receives the
 * event reports the configuration outcome through SetResult, which completes the task the creator
 * awaits.
 */
using System.Threading.Tasks;
using App.Core.IncomingEvents;

namespace TelleTix.Core.IncomingEvents
{
    public class WidgetConfigEvent : IncomingEvent
    {
        private readonly TaskCompletionSource<bool> _tcs;
        private readonly int _id;
        
        public WidgetConfigEvent(TaskCompletionSource<bool> tcs, int id) : base(true, false)
        {
            _tcs = tcs;
            _id = id;
        }

        public void SetResult(bool r)
        {
            // TrySetResult ignores any call after the first, so only the first reported result
            // counts.
            _tcs.TrySetResult(r);
        }
    }
}
