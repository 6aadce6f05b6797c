/*
 * Reacts to SMS-message push notifications for the signed-in user. It records the update time,
 * refreshes the list screen if it is shown, reloads recent messages in the background and passes
 * the message into the correspondent's chat history. All of this is started without awaiting, and
 * the returned task is always already completed.
 */
using App.Core.Push;
using System.Threading.Tasks;
using Api.Core;
using Api.Portable.Core;
using IO.Swagger.Model;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels.IncomeInvoices;
using TelleTix.Core.Ioc;

namespace TelleTix.Core.Push.EventHandlers
{
    public class NewInvoicePushNotificationHandler : IPushNotificationHandler<QuaritroPushNotification>
    {
        private readonly QuaritroUserModel _user;

        public NewInvoicePushNotificationHandler(QuaritroUserModel user)
        {
            _user = user;
        }

        public Task Handle(QuaritroPushNotification pn)
        {
            // Notifications addressed to another user are ignored.
            if (pn.Wmid != _user.UserName) return Task.CompletedTask;
            switch ((EventTypes)pn.Type)
            {
                case EventTypes.SmsMessage:
                case EventTypes.SmsMessageToSystemBot:
                    {
                        UpdateTimes.SetTime(UpdateTimes.EventType.IncomeInvoices);
                        if (Resolver.Resolve<ViewModelNavigation>().Current is AllListViewModel m) DoRefresh(m.RefreshCommand);
                        _user.RecentMessages.StartBackgroundLoad();
                        // Example: PseudoPurseSystemId 0 with MessageId 42 gives 42, while any
                        // nonzero PseudoPurseSystemId gives 0.
                        var msgId = pn.PseudoPurseSystemId == 0 ? pn.MessageId : 0;
                        _user.Chats.GetHistoryModel(pn.CorrWmid).OnNewItemIgnoreErrors<TalvoTorWebModelsInvoice>(msgId, requireUnseen:false);

                        break;
                    }
            }
            return Task.CompletedTask;

        }

        private static void DoRefresh(Xamarin.Forms.Command c)
        {
            // Command execution is queued on the main thread, and a null command is skipped when
            // the lambda runs.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => c?.Execute(null));
        }
    }
}
