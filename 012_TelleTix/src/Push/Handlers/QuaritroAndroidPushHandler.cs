using System.Threading.Tasks;
using Android.Content;
using App.Core.Model;
using App.Droid.Push;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Logging;

namespace TelleTix.Push.Handlers
{
    /// <summary>
    /// Any other push: the badge takes its count, the running app gets it as an incoming event,
    /// and unless the app is in front a notification is shown whose tap opens it.
    /// </summary>
    public class QuaritroAndroidPushHandler : IAndroidPushHandler
    {
        private readonly NotificationHelperBase _notifications;

        public QuaritroAndroidPushHandler(NotificationHelperBase notifications)
        {
            _notifications = notifications;
        }

        public bool CanHandle(Context ctx, AndroidPushNotification data) => !string.IsNullOrEmpty(data.FullJson);

        public void Handle(Context ctx, AndroidPushNotification data)
        {
            AndroidBadgeNotifier.UpdateBadge(data);

            var model = AppModel.Instance;
            if (model != null)
            {
                model.OnIncomingEvent(new QuaritroPushIncomingEvent(data.FullJson));
            }

            if (model == null || !model.IsActive())
            {
                _notifications.NotifyIfNeeded(ctx, data);
            }

            _notifications.ClearNotificationsIfNeeded(ctx, data);
            Logger.Info(this, "push type=" + data.Type);
        }
    }
}
