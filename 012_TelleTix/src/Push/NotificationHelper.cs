using Android.Content;
using App.Droid.Push;
using TelleTix.Push.Handlers;

namespace TelleTix.Push
{
    /// <summary>
    /// The app's push notifications: posted on the main channel with the app's icon and the
    /// default notification sound; the tap opens the main activity with the push.
    /// </summary>
    public class NotificationHelper : NotificationHelperBase
    {
        public const string NotificationChannelId = "notificationChannel";

        protected override string GetNotificationChannel(AndroidPushNotification e) => NotificationChannelId;

        public override Android.Net.Uri GetRingtoneUri(string channel) => Android.Net.Uri.Parse("content://settings/system/notification_sound");

        protected override int GetStatusBarIcon(AndroidPushNotification e) => Android.App.Application.Context.ApplicationInfo.Icon;

        protected override Intent GetNotificationIntent(Context context)
            => new Intent(context, typeof(MainActivity)).AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
    }
}
