/*
 * Handles transfer push notifications for the signed-in user. For incoming or outgoing transfers
 * it reloads purses and recent messages in the background and stamps the purse and transaction
 * update times. It also refreshes the current screen if that screen is affected, and adds the
 * transaction to the correspondent's chat history. Other event types and notifications for other
 * users are ignored, and the returned task is always already completed.
 */
using App.Core.Push;
using System.Threading.Tasks;
using Api.Core;
using Api.Portable.Core;
using IO.Swagger.Model;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Model;
using TelleTix.ViewModels.Purses;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels.Purses.Details;
using TelleTix.ViewModels.Transactions;
using TelleTix.Core.Ioc;

namespace TelleTix.Core.Push.EventHandlers
{
    public class NewTransPushNotificationHandler : IPushNotificationHandler<QuaritroPushNotification>
    {
        private readonly QuaritroUserModel _user;

        public NewTransPushNotificationHandler(QuaritroUserModel user)
        {
            _user = user;
        }

        public Task Handle(QuaritroPushNotification pn)
        {
            if (pn.Wmid != _user.UserName) return Task.CompletedTask;
            switch ((EventTypes)pn.Type)
            {
                case EventTypes.IncomeTransfer:
                case EventTypes.OutgoingTransfer:
                {
                    _user.Purses.AllPurses.StartBackgroundLoad();
                    _user.RecentMessages.StartBackgroundLoad();

                    UpdateTimes.SetTime(UpdateTimes.EventType.IncomeTrans);
                    UpdateTimes.SetTime(UpdateTimes.EventType.Purses);
                    
                    var m = Resolver.Resolve<ViewModelNavigation>();

                        // The index screen is always refreshed. The two purse history screens are
                        // refreshed only when their data source name equals TransReceiverPurse,
                        // and the list screen otherwise. Only the first matching branch runs.
                        if (m.Current is Index index)
                        {
                            DoRefresh(index.RefreshCommand);
                        }
                        else
                        {
                            // Example: viewing the history of purse A while the transfer's
                            // receiver purse is B skips this refresh, and the later checks are
                            // still tried.
                            if (m.Current is DetailsHistoryViewModel dh && dh.DataSource?.GetName() == pn.TransReceiverPurse)
                            {
                                DoRefresh(dh.RefreshCommand);
                            }
                            else
                            {
                                if (m.Current is PpDetailsHistoryViewModel ppd && ppd.DataSource?.GetName() == pn.TransReceiverPurse)
                                {
                                    DoRefresh(ppd.RefreshCommand);
                                }
                                else if (m.Current is AllListViewModel a)
                                {
                                    DoRefresh(a.RefreshCommand);
                                }
                            }
                        }
                        
                    // A zero PseudoPurseSystemId passes MessageId through, and any other value
                    // passes 0.
                    var msgId = pn.PseudoPurseSystemId == 0 ? pn.MessageId : 0;
                    _user.Chats.GetHistoryModel(pn.CorrWmid).OnNewItemIgnoreErrors<TalvoTorWebModelsTransactionsTransaction>(msgId, requireUnseen:false);
                        
                        break;
                }
            }

            return Task.CompletedTask;
        }

        private static void DoRefresh(Xamarin.Forms.Command c)
        {
            // Refresh commands run on the main thread, and a null command is skipped.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => c?.Execute(null));
        }
    }
}
