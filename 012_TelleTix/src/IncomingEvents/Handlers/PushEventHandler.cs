/*
 * Dispatches each incoming push event to a chain of notification handlers that is built once in
 * the constructor. The notification is extracted from the event once, and the same object is
 * passed to every handler in list order, each awaited before the next. A handler that throws is
 * reported to the tracker and does not stop the handlers after it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Core;
using App.Core.DevicePlatform;
using App.Core.IncomingEvents;
using App.Core.Model;
using App.Core.Push;
using App.Core.Push.Handlers;
using App.Core.Security;
using Xamarin.Forms;
using IO.Swagger.Api;
using TelleTix.Core.Ioc;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Model;
using TelleTix.Core.Popup;
using TelleTix.Core.Push.EventHandlers;
using TelleTix.Core.Settings;
using TelleTix.Core.Tracking;
using TelleTix.ViewModels;
using TelleTix.ViewModels.Layout;
using TelleTix.ViewModels.Messages;
using TelleTix.ViewModels.Notifications;
using TelleTix.Core.Location;
using PushTypes = Api.Portable.Core.EventTypes;

namespace TelleTix.IncomingEvents.Handlers
{
    public class PushEventHandler : IncomingEventHandler<QuaritroPushIncomingEvent>
    {
        private readonly List<IPushNotificationHandler<QuaritroPushNotification>> _eventHandlers = new List<IPushNotificationHandler<QuaritroPushNotification>>();

        public PushEventHandler(AppModel model, IDevicePlatform device, IMessagingCenter mc, global::Api.Core.IApiRequestHandlerFactory arf, UserManager um)
        {
            // The vibrate handler gets a fixed set of integer codes. It is first in the list, so
            // it runs before any per-user handler.
            _eventHandlers.Add(new CommonVibratePushNotificationHandler<QuaritroPushNotification>(device,
                new int[] { 4, 70, 6, 8, 10, 206, 208, 210 }));

            // Per-user handlers are added only when a QuaritroUserModel is signed in at construction;
            // later sign-ins do not add them to this instance.
            if (model.CurrentUser is QuaritroUserModel user)
            {
                _eventHandlers.Add(new NewMessagePushNotificationHandler(user));
                _eventHandlers.Add(new NewTransPushNotificationHandler(user));
                _eventHandlers.Add(new NewInvoicePushNotificationHandler(user));
                _eventHandlers.Add(new NewNotificationPushNotificationHandler(mc, arf, um, user));
            }

            // The handlers from here on are added whether or not a user is signed in.
            _eventHandlers.Add(new NotLoggedUserPushCleanupHandler(um));
            _eventHandlers.Add(new PushConfirmationPushNotificationHandler(mc));
            _eventHandlers.Add(new CheckinSilentHandler());
            _eventHandlers.Add(new CheckinRequestHandler(device));
            _eventHandlers.Add(new TotalCountersMessagingCenterPushNotificationHandler(mc));
            _eventHandlers.Add(new CountersMessagingCenterPushNotificationHandler(mc));
            _eventHandlers.Add(new WmVideoControlPushNotificationHandler(mc));
        }

        public override async Task Handle(QuaritroPushIncomingEvent ev)
        {
            try
            {
                // If GetPushNotification throws, the outer catch discards the exception without
                // reporting it, and no handler runs for this event.
                var pn = ev.GetPushNotification();

                foreach (var handler in _eventHandlers)
                {
                    try
                    {
                        // ConfigureAwait(true) resumes the loop on the captured context after each
                        // handler.
                        await handler.Handle(pn).ConfigureAwait(true);
                    }
                    catch (Exception e)
                    {
                        Tracker.Report(e);
                    }
                }
            }
            catch (Exception)
            {}

            
        }
    }
}
