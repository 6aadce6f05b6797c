/*
 * Receives Firebase Cloud Messaging traffic. Each incoming message's data map is parsed by the
 * subclass into an AndroidPushNotification and dispatched to the handlers given at construction. A
 * refreshed token is reported to the push service, but only while the user is signed in. Parse
 * errors, handler errors and any failure in the token path are swallowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using App.Core.DevicePlatform;
using App.Core.Model;
using App.Core.Push;
using Firebase.Messaging;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;
using TelleTix.Push.Handlers;
using Exception = System.Exception;
using System.Threading.Tasks;
using App.Utils;

namespace App.Droid.Push
{
    public abstract class FcmMessagingServiceBase : FirebaseMessagingService
    {
        private readonly IAndroidPushHandler[] _handlers;

        protected FcmMessagingServiceBase(IAndroidPushHandler[] handlers)
        {
            _handlers = handlers;
        }

        protected abstract AndroidPushNotification Parse(IDictionary<string, string> data);

        public override void OnMessageReceived(RemoteMessage message)
        {
            AndroidPushNotification apn;
            try
            {
                apn = Parse(message.Data);

                // Array order is priority: only the first handler whose CanHandle accepts the push
                // runs, and with no match the push is dropped.
                _handlers.FirstOrDefault(x => x.CanHandle(this, apn))
                    ?.Handle(this, apn);
            }
            catch (Exception)
            {
                // we interested in real pushes, if we have an error because of notification syntax
                // then notification is obsolete, so silently catch
            }
        }

        public override void OnNewToken(string token)
        {
            try
            {
                // This override returns void, so the async send is handed to a
                // PumpingSyncContext's Run instead of being awaited.
                var tsc = new PumpingSyncContext();
                tsc.Run(() => SendRegistrationToAppServer(token), System.Threading.CancellationToken.None);
            }
            catch (Exception)
            {
            }

            // Runs after the registration attempt whatever its outcome, since every exception
            // above is caught.
            base.OnNewToken(token);
        }

        static async Task SendRegistrationToAppServer(string token)
        {
            try
            {
                if (!AppModel.Instance.IsAuthenticated())
                    return;

                await Resolver.Resolve<IPushService>().RegIdUpdated(token).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
        }
    }
}
