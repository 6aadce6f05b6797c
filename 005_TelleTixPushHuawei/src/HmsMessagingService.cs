using Android.App;
using App.Core.Settings;
using TelleTix.Core.Ioc;
using TelleTix.Push.Handlers;

namespace TelleTix.Push.Huawei
{
    /// <summary>
    /// Receives the app's Huawei messages with the same handlers as the Firebase service; the
    /// message data is the push's JSON. A new token is kept for the push service.
    /// </summary>
    [Service(Exported = false)]
    [IntentFilter(new[] { "com.huawei.push.action.MESSAGING_EVENT" })]
    public class HmsMessagingService : HmsMessagingServiceBase
    {
        public HmsMessagingService()
            : base(new IAndroidPushHandler[]
            {
                new VideoCallStateChangedHandler(),
                new VideoCallPushHandler(),
                new QuaritroAndroidPushHandler(new NotificationHelper())
            })
        {
        }

        protected override AndroidPushNotification Parse(string data) => AndroidPushParser.Parse(data);

        public override void OnNewToken(string token)
        {
            if (Resolver.IsSet)
                Resolver.Resolve<ISettingsStorage>().Set(PushService.TokenKey, token);
            base.OnNewToken(token);
        }
    }
}
