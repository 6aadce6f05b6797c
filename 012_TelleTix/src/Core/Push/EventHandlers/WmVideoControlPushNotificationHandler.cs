using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.Push;
using TelleTix.Core.IncomingEvents;
using Xamarin.Forms;

namespace TelleTix.Core.Push.EventHandlers
{
    /// <summary>
    /// A refused call ends the call screen that waits on it ("CallCancelled").
    /// </summary>
    public class WmVideoControlPushNotificationHandler : IPushNotificationHandler<QuaritroPushNotification>
    {
        private readonly IMessagingCenter _mc;

        public WmVideoControlPushNotificationHandler(IMessagingCenter mc)
        {
            _mc = mc;
        }

        public Task Handle(QuaritroPushNotification pn)
        {
            if ((EventTypes)pn.Type == EventTypes.VideoCallRefused)
            {
                _mc.Send(this, "CallCancelled", new WmVideoControlPushNotificationEvent { RoomId = pn.VideoRoomId, Wmid = pn.Wmid });
            }

            return Task.CompletedTask;
        }
    }

    public class WmVideoControlPushNotificationEvent
    {
        public string RoomId { get; set; }
        public string Wmid { get; set; }
    }
}
