using System.Threading.Tasks;

namespace App.Core.IncomingEvents
{
    /// <summary>
    /// Handles incoming events from external systems (notifications, links etc.)
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class IncomingEventHandler<T> where T : IncomingEvent
    {
        /// <summary>
        /// Save data to database or for temporary holding if app was not authenticated when event was received.
        /// </summary>
        public abstract Task Handle(T e);
    }
}
