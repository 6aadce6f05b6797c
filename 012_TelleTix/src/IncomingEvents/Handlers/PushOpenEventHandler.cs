/*
 * Acts on the user opening a push notification. If the notification belongs to a user other than
 * the current one, it switches users and feeds the same event back into the app model so it is
 * handled again. Otherwise it maps the push type to an action: opening a video room or
 * incoming-call screen, confirming and sending a location, opening a chat, invoices, transactions
 * or notifications, or showing a notification popup. OpenMessagesPage avoids pushing a chat or
 * message list that is already the current view model. On the desktop layout it swaps the chat
 * inside the existing page instead.
 */
using System.Threading.Tasks;
using App.Core.IncomingEvents;
using App.Core.Model;
using App.Core.Push;
using Xamarin.Forms;
using IO.Swagger.Model;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Ioc;
using TelleTix.Core.Location;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.Core.Settings;
using TelleTix.Models.Notifications;
using TelleTix.ViewModels;
using TelleTix.ViewModels.Layout;
using TelleTix.ViewModels.Messages;
using TelleTix.ViewModels.Notifications;
using TalvoTor.Api.Core.Checkin;
using PushTypes = Api.Portable.Core.EventTypes;

namespace TelleTix.IncomingEvents.Handlers
{
    public class PushOpenEventHandler : IncomingEventHandler<QuaritroPushOpenIncomingEvent>
    {        
        readonly ViewModelNavigation _navigation;
        readonly AppModel _model;
        readonly QuaritroClientSettings _sett;

        public PushOpenEventHandler(ViewModelNavigation navigation, AppModel model, QuaritroClientSettings sett)
        {
            _navigation = navigation;
            _model = model;
            _sett = sett;
        }

        /// <summary>
        /// A null or empty user means the notification is for whoever is current. With current user
        /// Y, a user of X returns true, and a user of "" returns false.
        /// </summary>
        bool IsNotificationForOtherUser(string user)
        {
            return !string.IsNullOrEmpty(user) && user != _model.CurrentUser.UserName;
        }

        public override async Task Handle(QuaritroPushOpenIncomingEvent ev)
        {
            if (IsNotificationForOtherUser(ev.User))
            {
                // After the switch, the event is raised again through the model rather than
                // handled here, so it starts over under the new user. The return keeps it from
                // also being handled on this pass.
                await _model.SwitchUser(ev.User);
                //trigger again
                _model.OnIncomingEvent(ev);
                return;
            }

            var type = (PushTypes)ev.PushType;
            var wmkpn = ev.GetPushNotification();

            // Push types without a case leave the switch with no action.
            switch (type)
            {
                case PushTypes.VideoCallReminder:
                    await WmVideoRoomViewModel.OpenRoomModalWithPermissonsCheck(new PlainRoomInitData(wmkpn.VideoRoomId,true))
                        .ConfigureAwait(false);
                    break;
                case PushTypes.GeoLocationRequest:
                    // A missing location request gives a null Message, which concatenation treats
                    // as empty, so the prompt then begins with the blank lines.
                    var message = wmkpn.CheckinLocationRequest?.Message + "\n\n" + Resx.SR.Checkin_Request_Send;
                    var popup = Resolver.Resolve<global::App.Core.Popup.IPopupDialogs>();
                    
                    // AcceptedButtonPressed short-circuits the OR, so the confirm dialog appears
                    // only when the notification's own accept button was not used.
                    if (ev.AcceptedButtonPressed || await popup.Confirm(message).ConfigureAwait(true))
                    {
                        // RefId falls back to 0 when the event has no location request.
                        await Resolver.Resolve<ChatLocationHelper>().SendLocation(LocationRequestType.Text,
                            ev.Notification.CheckinLocationRequest?.RefId ?? 0).ConfigureAwait(false);
                    }
                    break;
                case PushTypes.CommonMessage:
                    // When video calls are ignored, a video-call push falls through to the plain
                    // message path below. A video call without a room ID does nothing.
                    if (wmkpn.IsVideoCall && !_sett.IgnoreVideoCalls)
                    {
                        if (!string.IsNullOrEmpty(wmkpn.VideoRoomId))
                        {
                            await _navigation.PushModalAsync<IncomingCallViewModel>((vm,_) =>
                            {
                                vm.RoomId = wmkpn.VideoRoomId.ToUpperInvariant();
                                vm.Wmid = wmkpn.CorrWmid;
                                vm.User = ev.User;
                                vm.MessageId = wmkpn.MessageId;
                                vm.Nick = wmkpn.CorrNick;
                            }, true).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        if (_model.CurrentUser is QuaritroUserModel currentUser)
                        {
                            // Before the chat opens, the recent-messages list starts loading in
                            // the background, and the sender's chat history is told about the new
                            // message ID, ignoring errors.
                            currentUser.RecentMessages.StartBackgroundLoad();
                            currentUser.Chats
                                .GetHistoryModel(wmkpn.CorrWmid)
                                .OnNewItemIgnoreErrors<TalvoTorWebModelsMessagesMessage>(wmkpn.MessageId);
                        }

                        await OpenMessagesPage(wmkpn.CorrWmid).ConfigureAwait(false);
                    }
                    break;
                case PushTypes.NewInvoice:
                    await _navigation
                        .PushAsync<TelleTix.ViewModels.Root.InvoicesRoot>(false)
                        .ConfigureAwait(false);
                    break;
                case PushTypes.PaidInvoice:
                case PushTypes.DeclinedInvoice:
                    await _navigation
                        .PushAsync<TelleTix.ViewModels.Root.InvoicesRoot>((vm, _) =>
                        {
                            // Paid and declined invoices open the invoices root on page index 1;
                            // new invoices open it on its default page.
                            vm.SelectedPageIndex = 1;
                        }, false)
                        .ConfigureAwait(false);
                    break;
                case PushTypes.IncomingTransaction:
                case PushTypes.IncomingTransactionFromUnknown:
                    await _navigation
                        .PushAsync<TransIndexType>(false)
                        .ConfigureAwait(false);
                    break;
                case PushTypes.ServiceNotification:
                    // Marking the notification read is queued on the thread pool and not awaited,
                    // so the popup or list opens without waiting for it.
                    System.Threading.ThreadPool.QueueUserWorkItem(async s =>
                    {
                        await PushActionHelper.MarkNotificationRead(wmkpn.Wmid,wmkpn.SystemNotificationId)
                            .ConfigureAwait(false);
                    });
                    // A notification that has a Code is shown as a popup built from its text, site
                    // flag and ID. Without a Code, the notification list opens instead.
                    if (!string.IsNullOrEmpty(wmkpn.Code))
                    {
                        await Resolver.Resolve<ITelleTixPopupDialogs>()
                            .PushSmsAlert(
                                new NotificationViewModel(Resolver.Resolve<QuaritroUserModel>())
                                {
                                    Code = wmkpn.Code,
                                    Text = wmkpn.SystemNotificationText,
                                    CanSendToSite = wmkpn.SystemNotificationCanSendToSite,
                                    Id = wmkpn.SystemNotificationId
                                })
                            .ConfigureAwait(false);
                    }
                    else
                    {
                        await _navigation
                            .PushAsync<TelleTix.ViewModels.Notifications.List>(false)
                            .ConfigureAwait(false);
                    }

                    break;
            }
        }

        /// <summary>
        /// Returns the navigation task when something is pushed or the desktop chat changes, and a
        /// completed task otherwise. A null wmid means no specific chat, so the messages list opens
        /// with NavigateToChatIfOnlyOneNew set.
        /// </summary>
        public Task OpenMessagesPage(string wmid)
        {
            if (wmid != null)
            {
                // On the desktop layout, the chat changes inside the existing page instead of a
                // new page being pushed.
                if (_navigation.Current is DesktopIndex i)
                {
                    return i.ChangeCurrentChat(new ChatInitDataSource(wmid));
                }
                else
                {
                    if (!ChatIsOnTop(wmid))
                    {
                        return _navigation.PushAsync<ChatIndexType>((vm, _) =>
                        {
                            vm.DataSource = new ChatInitDataSource(wmid);
                        }, false);
                    }
                }
            }
            else
            {
                if (!RecentIsOnTop())
                {
                    return _navigation.PushAsync<MesagesIndexType>((vm, _) =>
                    {
                        vm.NavigateToChatIfOnlyOneNew = true;
                    }, false);
                }
            }

            return Task.CompletedTask;
        }

        private bool ChatIsOnTop(string sender)
        {
            // True only when a chat view model is current and its data source has the same Wmid as
            // the sender.
            return _navigation.Current is ChatIndexType mi && mi.DataSource.Wmid == sender;
        }

        private bool RecentIsOnTop()
        {
            return _navigation.Current is MesagesIndexType;
        }
    }
}
