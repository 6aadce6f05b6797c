/*
 * Handles background actions from push notifications: marking one notification as delivered or
 * read for a user, and clearing the device's push registration for a user who is not logged in.
 * Each method awaits UnityConfig.ConfigureIfNeeded before any Resolver.Resolve call, so the
 * container is ready first. The mark methods send their request through a BackgroundUserModel
 * built from that user's data. The cleanup goes through NoUserModel.Instance. No method lets an
 * exception reach its caller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core;
using App.Core.Push;
using App.Core.Security;
using TelleTix.App_Start;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TalvoTor.Api.Requests.Notifications;
using TalvoTor.Api.Requests.Push;

namespace TelleTix.IncomingEvents
{
    public class PushActionHelper
    {
        public static async Task MarkNotificationDelivered(string user, long id)
        {
            try
            {
                // An id of zero or below skips all the work, including container setup, so the
                // call completes without sending anything.
                if (id > 0)
                {
                    await UnityConfig.ConfigureIfNeeded().ConfigureAwait(false);
                    var userManager = Resolver.Resolve<UserManager>();

                    var tUserData = userManager.GetUser(user);
                    // An unknown user ends the call quietly, with no request sent.
                    if (tUserData == null)
                        return;

                    var tUserModel = new BackgroundUserModel(tUserData);
                    await tUserModel.Execute(new MarkAsDeliveredByIdsRequest(new[] { id })).ConfigureAwait(false);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public static async Task MarkNotificationRead(string user, long id)
        {
            try
            {
                if (id > 0)
                {
                    await UnityConfig.ConfigureIfNeeded().ConfigureAwait(false);
                    var userManager = Resolver.Resolve<UserManager>();

                    var tUserData = userManager.GetUser(user);
                    if (tUserData == null)
                        return;

                    var tUserModel = new BackgroundUserModel(tUserData);
                    await tUserModel.Execute(new MarkAsReadByIdsRequest(new[] { id })).ConfigureAwait(false);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public static async Task CleanPushConnectionsForNotLoggedUsers(string user)
        {
            try
            {
                await UnityConfig.ConfigureIfNeeded().ConfigureAwait(false);
                var tUserManager = Resolver.Resolve<UserManager>();

                // Cleanup runs only when the user is not in the logged-in set and the push service
                // holds a non-empty registration id.
                if (!tUserManager.LoggedWmids.Contains(user))
                {
                    var pushService = Resolver.Resolve<IPushService>();
                    if (!string.IsNullOrEmpty(pushService.CurrentRegId))
                        await NoUserModel.Instance.Execute(new CleanupPushIdRequest(pushService.CurrentRegId, user, (int)pushService.PushServiceType)).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // The two mark methods swallow errors silently, but failures here are logged
                // against the user.
                Logger.Exception(user, ex);
            }
        }
    }
}
