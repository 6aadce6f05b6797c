/*
 * Turns the count carried by an Android push into an app badge number and passes it to the
 * resolved IDevicePlatform. A push without a count leaves the badge untouched. Negative counts
 * become 0, so -3 sets 0, and any failure while setting the badge is swallowed.
 */
using System;
using App.Core.DevicePlatform;
using TelleTix.Core.Ioc;
using TelleTix.Push.Handlers;
using Xamarin.Forms;

namespace App.Droid.Push
{
    public class AndroidBadgeNotifier
    {
        public static System.Threading.Tasks.Task UpdateBadge(AndroidPushNotification data)
        {
            if (!data.Count.HasValue)
                return System.Threading.Tasks.Task.CompletedTask;

            var badge = data.Count.Value;

            return SetBadge(badge > 0 ? badge : 0);
        }

        private static async System.Threading.Tasks.Task SetBadge(int count)
        {
            try
            {
                await Resolver.Resolve<IDevicePlatform>().SetBadge(count).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // do not crash app when badge update is failed
            }
        }
    }
}
