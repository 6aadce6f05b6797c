using System.Threading.Tasks;
using App.Core.Push;
using TelleTix.Core.IncomingEvents;
using Xamarin.Forms;

namespace TelleTix.Core.Push.EventHandlers
{
    /// <summary>
    /// Hands the unread counters a push carries to the notifications model ("WmCountersUpdate").
    /// </summary>
    public class CountersMessagingCenterPushNotificationHandler : IPushNotificationHandler<QuaritroPushNotification>
    {
        private readonly IMessagingCenter _mc;

        public CountersMessagingCenterPushNotificationHandler(IMessagingCenter mc)
        {
            _mc = mc;
        }

        public Task Handle(QuaritroPushNotification pn)
        {
            if (pn.Counters != null)
            {
                _mc.Send(this, "WmCountersUpdate", pn.Counters);
            }

            return Task.CompletedTask;
        }
    }
}
