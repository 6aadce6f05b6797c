/*
 * Receives Huawei push messages and token changes. Each message's data string is turned into a
 * notification by the subclass's Parse and given to the first handler that accepts it. A new token
 * is sent to the push service only when the user is authenticated, and the base token handling
 * runs afterwards.
 */
using App.Core.Model;
using App.Core.Push;
using App.Utils;
using Huawei.Hms.Push;
using System;
using System.Threading.Tasks;
using System.Linq;
using TelleTix.Core.Ioc;
using TelleTix.Push.Handlers;

namespace TelleTix.Push.Huawei
{
    public abstract class HmsMessagingServiceBase : HmsMessageService
    {
        private readonly IAndroidPushHandler[] _handlers;

        protected HmsMessagingServiceBase(IAndroidPushHandler[] handlers)
        {
            _handlers = handlers;
        }

        public override void OnMessageReceived(RemoteMessage message)
        {
            try
            {
                var apn = Parse(message.Data);

                // Handlers are tried in array order. If none accepts, the message is dropped
                // without error.
                var handler = _handlers.FirstOrDefault(x => x.CanHandle(this, apn));
                handler?.Handle(this, apn);
            }
            catch (Exception)
            {
            }
        }

        protected abstract AndroidPushNotification Parse(string data);

        public override void OnNewToken(string token)
        {
            try
            {
                var context = new PumpingSyncContext();
                context.Run(async () => await SendRegistrationToAppServer(token));
            }
            catch (Exception)
            {
            }

            base.OnNewToken(token);
        }

        private static async Task SendRegistrationToAppServer(string token)
        {
            try
            {
                var appModel = AppModel.Instance;
                // When not authenticated, the token is not sent at all from this method.
                if (!appModel.IsAuthenticated())
                {
                    return;
                }

                await Resolver.Resolve<IPushService>().RegIdUpdated(token)
                    .ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
        }
    }
}
