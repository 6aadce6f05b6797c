using Android.App;
using App.Core.Settings;
using App.Droid.Push;
using TelleTix.Core.Ioc;
using TelleTix.Push.Handlers;

namespace TelleTix.Push
{
    /// <summary>
    /// Receives the app's Firebase messages: call cancels, incoming calls, then every other push.
    /// A new token is kept for the push service before it is registered.
    /// </summary>
    [Service(Exported = false)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class FcmMessagingService : FcmMessagingServiceBase
    {
        public FcmMessagingService()
            : base(new IAndroidPushHandler[]
            {
                new VideoCallStateChangedHandler(),
                new VideoCallPushHandler(),
                new QuaritroAndroidPushHandler(new NotificationHelper())
            })
        {
        }

        protected override AndroidPushNotification Parse(System.Collections.Generic.IDictionary<string, string> data)
            => AndroidPushParser.Parse(data);

        public override void OnNewToken(string token)
        {
            if (Resolver.IsSet)
                Resolver.Resolve<ISettingsStorage>().Set(PushService.TokenKey, token);
            base.OnNewToken(token);
        }
    }
}
