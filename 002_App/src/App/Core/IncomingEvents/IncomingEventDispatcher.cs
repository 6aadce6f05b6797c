/*
 * Routes an incoming event to the handler registered for its exact runtime type. The closed
 * IncomingEventHandler<T> type is built by reflection, resolved from the container, and its Handle
 * method is awaited. Null events are ignored. A missing handler or any failure inside the handler
 * is reported and logged, never thrown to the caller.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;

namespace App.Core.IncomingEvents
{
    public class IncomingEventDispatcher : IIncomingEventDispatcher
    {
        /// <summary>
        /// Handle events from json .NET object and pass to handler's
        /// </summary>
        public async Task Handle(IncomingEvent e)
        {
            if(e == null)
                return;
            
            try
            {
                // Uses the concrete event type, so a handler registered only for a base event type
                // is not found for a subclass.
                var handlerType = typeof(IncomingEventHandler<>).MakeGenericType(e.GetType());
               
                if (Resolver.IsRegistered(handlerType))
                {
                    var handler = Resolver.Resolve(handlerType);
                    await (handler.GetType().GetMethod(nameof(IncomingEventHandler<IncomingEvent>.Handle))
                        .Invoke(handler, new object[] { Convert.ChangeType(e, e.GetType()) }) as Task).ConfigureAwait(false);
                }
                else
                {
                    throw new ArgumentOutOfRangeException(e.GetType().Name);
                }
            }
            catch (Exception ex)
            {
                Tracker.Report(ex, data: e.GetType().Name);
                Logger.Exception(this, ex);
            }
        }
    }
}
