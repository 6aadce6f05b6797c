using System.Threading.Tasks;
using App.Core.Push;
using TelleTix.Core.IncomingEvents;
using Xamarin.Forms;

namespace TelleTix.Core.Push.EventHandlers
{
    /// <summary>
    /// Hands the total unread count a push carries for its user to the notifications model
    /// ("UserTotalCounterEvent"); a push without a count changes nothing.
    /// </summary>
    public class TotalCountersMessagingCenterPushNotificationHandler : IPushNotificationHandler<QuaritroPushNotification>
    {
        private readonly IMessagingCenter _mc;

        public TotalCountersMessagingCenterPushNotificationHandler(IMessagingCenter mc)
        {
            _mc = mc;
        }

        public Task Handle(QuaritroPushNotification pn)
        {
            if (pn.Count.HasValue)
            {
                _mc.Send(this, "UserTotalCounterEvent", new UserTotalCounter(pn.Wmid, pn.Count.Value));
            }

            return Task.CompletedTask;
        }
    }
}
