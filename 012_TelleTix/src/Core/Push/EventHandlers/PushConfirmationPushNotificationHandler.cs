using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.Push;
using TelleTix.Core.IncomingEvents;
using Xamarin.Forms;

namespace TelleTix.Core.Push.EventHandlers
{
    /// <summary>
    /// Hands the code of a confirmation push to the confirmation form waiting for it
    /// ("PushConfirmationEventHandler_ConfirmationEvent").
    /// </summary>
    public class PushConfirmationPushNotificationHandler : IPushNotificationHandler<QuaritroPushNotification>
    {
        public const string ConfirmationEvent = "PushConfirmationEventHandler_ConfirmationEvent";

        private readonly IMessagingCenter _mc;

        public PushConfirmationPushNotificationHandler(IMessagingCenter mc)
        {
            _mc = mc;
        }

        public Task Handle(QuaritroPushNotification pn)
        {
            if ((EventTypes)pn.Type == EventTypes.Confirmation && !string.IsNullOrEmpty(pn.ConfirmationId))
            {
                _mc.Send(this, ConfirmationEvent, new PushConfirmationData { Id = pn.ConfirmationId, Code = pn.Code });
            }

            return Task.CompletedTask;
        }

        public class PushConfirmationData
        {
            public string Id { get; set; }
            public string Code { get; set; }
        }
    }
}
