using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.DevicePlatform;
using App.Core.Push;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Location;

namespace TelleTix.Core.Push.EventHandlers
{
    /// <summary>
    /// A contact asked for the account's location: the device vibrates and the request is
    /// recorded as a check-in event. Answering is left to the user (the push's tap).
    /// </summary>
    public class CheckinRequestHandler : IPushNotificationHandler<QuaritroPushNotification>
    {
        private readonly IDevicePlatform _device;

        public CheckinRequestHandler(IDevicePlatform device)
        {
            _device = device;
        }

        public Task Handle(QuaritroPushNotification pn)
        {
            if ((EventTypes)pn.Type == EventTypes.GeoLocationRequest && pn.CheckinLocationRequest != null)
            {
                try
                {
                    _device.Vibrate(200);
                }
                catch (System.Exception) { }

                CheckInUtil.QueueEventAndStartUpload(CheckInEventType.LocationRequested, pn.CheckinLocationRequest.RefId, pn.Wmid);
            }

            return Task.CompletedTask;
        }
    }
}
