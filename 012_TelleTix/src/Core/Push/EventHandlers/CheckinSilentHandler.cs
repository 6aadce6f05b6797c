using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.Push;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Location;

namespace TelleTix.Core.Push.EventHandlers
{
    /// <summary>
    /// A silent geo push asks for the account's current position: it is queued as an automatic
    /// location ping and uploaded.
    /// </summary>
    public class CheckinSilentHandler : IPushNotificationHandler<QuaritroPushNotification>
    {
        public Task Handle(QuaritroPushNotification pn)
        {
            var type = pn.CheckinContent?.type;
            if ((EventTypes)pn.Type == EventTypes.Geo
                && (type == CheckinSilentEventContent.Geo || type == CheckinSilentEventContent.GeoSilent))
            {
                CheckInUtil.QueueEventAndStartUpload(CheckInEventType.PingLocationAuto, 0, pn.Wmid);
            }

            return Task.CompletedTask;
        }
    }
}
