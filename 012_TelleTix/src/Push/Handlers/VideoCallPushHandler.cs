using Android.Content;
using App.Core.Model;
using TelleTix.Core.IncomingEvents;

namespace TelleTix.Push.Handlers
{
    /// <summary>
    /// An incoming call goes to the running app as a call event, which shows the answer screen.
    /// </summary>
    public class VideoCallPushHandler : IAndroidPushHandler
    {
        public bool CanHandle(Context ctx, AndroidPushNotification data) => data.IsVideoCall && !string.IsNullOrEmpty(data.VideoRoomId);

        public void Handle(Context ctx, AndroidPushNotification data)
        {
            var n = new QuaritroPushIncomingEvent(data.FullJson).Notification;
            AppModel.Instance?.OnIncomingEvent(new VideoCallIncomingEvent(n));
        }
    }
}
