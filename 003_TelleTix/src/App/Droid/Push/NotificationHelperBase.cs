/*
 * Builds and posts Android status-bar notifications for pushes. Subclasses supply the channel,
 * icon, tap intent and ringtone, and may supply an id, avatar and group summary. NotifyIfNeeded
 * switches to a silent channel when the last audible notification was under three seconds ago,
 * then posts the optional summary and the item. BuildNotification records each audible
 * notification's time in a static field shared by all instances, and that field drives the
 * throttle. Static helpers cancel all notifications, or only those whose group key ends with given
 * names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using AndroidX.Core.App;
using App.Droid.Extensions;
using Firebase.Messaging;
using TelleTix.Core.Logging;
using static TelleTix.GuiHelper;
using TelleTix.Push;
using TelleTix.Push.Handlers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Xamarin.Forms.Color;
using Exception = System.Exception;
using Notification = Android.App.Notification;
using NotificationCompat = AndroidX.Core.App.NotificationCompat;

namespace App.Droid.Push
{
    public abstract class NotificationHelperBase
    {
        /// <summary>
        /// Extras key under which the push's full JSON is attached to the tap intent, so the
        /// payload reaches the launched activity.
        /// </summary>
        public const string PushExtrasKey = "pushExtras";
        protected abstract string GetNotificationChannel(AndroidPushNotification e);
        public abstract Android.Net.Uri GetRingtoneUri(string channel);
        protected abstract int GetStatusBarIcon(AndroidPushNotification e);
        protected abstract Intent GetNotificationIntent(Context context);

        private const string GroupName = "group";
        private static DateTime _prevNotificationTime = DateTime.MinValue;

        private static readonly TimeSpan NotificationPeriod = TimeSpan.FromMilliseconds(3000);

        public static void ClearNotifications(Context context)
        {
            try
            {
                using (var notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService))
                {
                    Logger.Info("NotificationHelper", "ClearNotifications");
                    if (notificationManager.IsAlive())
                        notificationManager.CancelAll();
                }
            }
            catch (Exception ex)
            {
                Logger.Exception(context, ex);
            }
        }


        public void NotifyIfNeeded(Context context, AndroidPushNotification data)
        {
            // do not show video call notifications
            if (!string.IsNullOrEmpty(data.Text) && !string.IsNullOrEmpty(data.Title) && !data.IsVideoCall)
            {
                Logger.Info("NotificationHelper", "Notify");

                var channel = GetNotificationChannel(data);

                // This literal must match the one BuildNotification checks. That match is what
                // skips sound and leaves the throttle timestamp unchanged.
                if (!NotificationPeriodExceeded())
                    channel = "notificationSilentChannel";

                var id = GetId(data);
                var icon = GetStatusBarIcon(data);
                var group = GetNotificationGroupName(data);
                var nGroup = BuildNotificationGroup(context, data, channel, icon, group, id);
                var n = BuildNotification(context, data, channel, icon, group, id);

                using (var notificationManager =
                    (NotificationManager)context.GetSystemService(Context.NotificationService))
                {
                    // The summary, when a subclass builds one, is posted with the group name's
                    // hash as its id. With the default GetId every item gets the same id, so each
                    // Notify replaces the previous item instead of stacking.
                    if (nGroup != null)
                        notificationManager.Notify(group.GetHashCode(), nGroup);

                    notificationManager.Notify(id, n);
                }
            }
        }


        public static void ClearNotificationGroup(Context context, List<string> groups)
        {
            using (var notificationManager =
                (NotificationManager)context.GetSystemService(Context.NotificationService))
            {
                var nArray = notificationManager?.GetActiveNotifications();
                if (nArray != null && nArray.Length > 0)
                {
                    foreach (var n in nArray)
                    {
                        // Group keys are matched by suffix, so a name matches any active
                        // notification whose key ends with it. A null key never matches.
                        if (groups.Any(x => n.GroupKey?.EndsWith(x) ?? false))
                            notificationManager.Cancel(n.Id);
                    }
                }
            }
        }

        protected virtual Bitmap GetAvatar(AndroidPushNotification e)
        {
            return null;
        }

        protected virtual int GetId(AndroidPushNotification data)
        {
            // Every push gets the same fixed id. The same number is also used as the PendingIntent
            // request code.
            return "defaultTag".GetHashCode();
        }

        private static bool NotificationPeriodExceeded()
        {
            // True once more than NotificationPeriod has passed since the last audible
            // notification. With the last one at t, a new one at t+2 s compares t-1 s > t, which
            // is false, so it is silent. At t+4 s the comparison is true. The MinValue start makes
            // the first notification audible.
            return DateTime.Now.Subtract(NotificationPeriod) > _prevNotificationTime;
        }

        protected virtual Notification BuildNotificationGroup(Context context, AndroidPushNotification e, string channel, int icon, string group, int id)
        {
            return null;
        }

        protected virtual string GetNotificationGroupName(AndroidPushNotification e)
        {
            return GroupName;
        }

        protected Notification BuildNotification(Context context, AndroidPushNotification e, string channel, int icon, string group, int id)
        {
            var intent = GetNotificationIntent(context);

            var bundle = new Bundle();
            bundle.PutString(PushExtrasKey, e.FullJson);

            intent.PutExtras(bundle);

            // The id doubles as the request code. With UpdateCurrent, a later intent with the same
            // id overwrites the extras of an earlier pending intent, so an older notification
            // opens with the newest JSON.
            var pendingIntent = PendingIntent.GetActivity(context, id, intent, PendingIntentFlags.UpdateCurrent
                .AddImmutableFlag());

            var playerSilentMode = channel == "notificationSilentChannel";
            var nBuilder = new NotificationCompat.Builder(context, channel);
            nBuilder.SetContentIntent(pendingIntent)
                .SetContentText(e.Text)
                .SetContentTitle(e.Title)
                .SetAutoCancel(true)
                .SetSmallIcon(icon)
                .SetChannelId(channel)
                .SetGroup(group)
                .SetPriority((int)NotificationPriority.High)
                .SetLights(Color.FromHex("#006CB4").ToAndroid(), 500, 1000);

            var avatar = GetAvatar(e);
            if (avatar != null)
                nBuilder.SetLargeIcon(avatar);
            
            // Sound and vibration are set on the builder only below API 26. From API 26 they come
            // from the channel, so there switching to the silent channel is what mutes the
            // notification.
            if (!playerSilentMode)
            {
                if ((int)Build.VERSION.SdkInt < 26)
                    nBuilder
                        .SetVibrate(new long[] { 1000 })
                        .SetSound(GetRingtoneUri(channel));

                // Only audible notifications reset the throttle. Pushes arriving within three
                // seconds of an audible one all stay silent until the gap passes.
                _prevNotificationTime = DateTime.Now;
            }
            

            var badge = e.Count ?? 0;
            if (badge > 0)
                nBuilder.SetNumber(badge);
            
            return nBuilder.Build();
        }

        public void ClearNotificationsIfNeeded(Context context, AndroidPushNotification extras)
        {
            // All notifications are cleared only when the push carries a count of zero or less. A
            // missing or positive count leaves them in place.
            if (extras.Count == null)
                return;

            if (extras.Count is > 0)
                return;

            ClearNotifications(context);
        }
    }
}
