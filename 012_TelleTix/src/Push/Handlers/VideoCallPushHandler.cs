using System;
using Android.Content;
using Api.Portable.Core;
using App.Core.Model;
using TelleTix.App_Start;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Ioc;
using TelleTix.Core.Settings;
using TelleTix.IncomingEvents.Handlers;

namespace TelleTix.Push.Handlers
{
    /// <summary>
    /// An incoming call goes to the app in the foreground as a call event, which shows the answer
    /// screen; otherwise it starts the full-screen call (VideoRoomActivity) with the push's data.
    /// </summary>
    public class VideoCallPushHandler : IAndroidPushHandler
    {
        /// <summary>
        /// The call push only: the chat message that carries the call (a message push flagged as a
        /// call) goes on as the chat's other messages do.
        /// </summary>
        public bool CanHandle(Context ctx, AndroidPushNotification data) => data.Type == (int)EventTypes.VideoCall && !string.IsNullOrEmpty(data.VideoRoomId);

        public void Handle(Context ctx, AndroidPushNotification data)
        {
            var n = new QuaritroPushIncomingEvent(data.FullJson).Notification;
            if (AppModel.Instance?.IsActive() == true)
            {
                AppModel.Instance.OnIncomingEvent(new VideoCallIncomingEvent(n));
                return;
            }

            // The container has to be configured before Resolve, because a call push can start the
            // app's process (no UI started).
            UnityConfig.ConfigureIfNeeded().Wait();
            // Ignored calls are not shown, nor calls too old to be still ringing, as in the app.
            if (Resolver.Resolve<QuaritroClientSettings>().IgnoreVideoCalls
                || n.VideoCallUtcDate.ToUniversalTime().Add(VideoCallEventHandler.CallingTimeout) < DateTime.UtcNow)
                return;

            var intent = new Intent(ctx, typeof(VideoRoomActivity)).PutExtra("VideoCallExtras", data.FullJson).AddFlags(ActivityFlags.NewTask);
            if (n.NoVideo)
                intent.PutExtra("NoVideoCallExtrasKey", true);
            ctx.StartActivity(intent);
        }
    }
}
