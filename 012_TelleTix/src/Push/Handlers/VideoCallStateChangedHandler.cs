using Android.Content;
using Api.Portable.Core;
using Xamarin.Forms;

namespace TelleTix.Push.Handlers
{
    /// <summary>
    /// A call the caller cancelled ends the screen ringing for its room ("CallCancelled" with the
    /// room id); no notification is shown for it.
    /// </summary>
    public class VideoCallStateChangedHandler : IAndroidPushHandler
    {
        public bool CanHandle(Context ctx, AndroidPushNotification data) => data.Type == (int)EventTypes.WmVideoCallCancel;

        public void Handle(Context ctx, AndroidPushNotification data)
        {
            var roomId = data.VideoRoomId ?? data.GetDataField("roomid");
            MessagingCenter.Instance.Send(this, "CallCancelled", roomId?.ToUpperInvariant());
        }
    }
}
