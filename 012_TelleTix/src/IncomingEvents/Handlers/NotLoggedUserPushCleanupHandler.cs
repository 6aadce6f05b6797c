/*
 * Push handler that reacts to a notification addressed to an account that is not among the
 * logged-in Wmids. Through the no-user API model, it asks the server to clean up this device's
 * push registration for that account. Notifications with no Wmid, or for a logged-in account, are
 * ignored.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core;
using App.Core.Push;
using App.Core.Security;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Ioc;
using IO.Swagger.Api;
using TalvoTor.Api.Requests.Push;
using static App.Core.Push.IPushNotificationHandler<TelleTix.Core.IncomingEvents.QuaritroPushNotification>;

namespace TelleTix.IncomingEvents.Handlers
{
    public class NotLoggedUserPushCleanupHandler : IPushNotificationHandler<QuaritroPushNotification>
    {
        private readonly UserManager _um;

        public NotLoggedUserPushCleanupHandler(UserManager um)
        {
            _um = um;
        }

        public async Task Handle(QuaritroPushNotification pn)
        {
            var logged = _um.LoggedWmids;
            if (string.IsNullOrEmpty(pn.Wmid))
                return;
                    
            if (!logged.Contains(pn.Wmid))
            {
                var pushService = Resolver.Resolve<IPushService>();
                // Nothing is sent while the push service has no current registration ID. The
                // request carries that ID, the target Wmid and the push service type cast to int.
                if(!string.IsNullOrEmpty(pushService.CurrentRegId))
                    await NoUserModel.Instance.Execute<IPushCleanupApi>(
                        new CleanupPushIdRequest(
                            pushService.CurrentRegId,
                            pn.Wmid,
                            (int)pushService.PushServiceType)).ConfigureAwait(false);
            }
        }
    }
}
