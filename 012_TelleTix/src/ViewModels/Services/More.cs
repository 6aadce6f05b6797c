/*
 * Builds the More tab as a tile menu in which each tile pushes a view model through Navigate<T>.
 * Several tiles carry badge counts fed by observables on the user's NotificationsModel. Each
 * observable emits the model once at subscription and again whenever one of its listed properties
 * changes. GetIfFlagged then zeroes any count whose category bit is set in
 * NotificationCounterExcludes. The QR tile exists only when a camera is available, and any null
 * tile is dropped before the list and the bottom menu are filled.
 */
using App.Core.DevicePlatform;
using App.Core.Extensions;
using App.Core.Settings;
using App.Extensions;
using Api.Core;
using Newtonsoft.Json;
using Resx;
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using App.Core;
using Plugin.Fingerprint.Abstractions;
using Xamarin.Forms;
using XView = Xamarin.Forms.View;
using TelleTix.Controls;
using TelleTix.Controls.Models;
using TelleTix.Controls.Views;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Settings;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Pages;
using TelleTix.Services;
using TelleTix.ViewModels;
using TelleTix.ViewModels.Correspondents;
using TelleTix.ViewModels.Layout;
using TelleTix.ViewModels.Login;
using TelleTix.ViewModels.Messages;
using TelleTix.ViewModels.Notifications;
using TelleTix.ViewModels.Settings;
using TelleTix.ViewModels.Telepay;
using TelleTix.Views;

namespace TelleTix.ViewModels.Services
{
    /// <summary>
    /// Tile menu for the More tab. Each badge shows the user's notification counters as the page
    /// opens and as they change, zeroed for any category flagged in the badge-exclude settings.
    /// </summary>
    [RegisterViewAttribite(typeof(TelleTixTilePage))]
    public class More : ActionsBase
    {
        public More(
            IDevicePlatform platform, 
            QuaritroUserModel user,
            IPermissions permissions, 
            ICommonClientSettings sett,
            BottomMenuHelper bm) : base(sett)
        {
            Title = SR.BottomMenu_More;
            // Every badge subscription below reads from this one model instance.
            var notifications = user.Notifications;

            ActionListItem transactionsItem = new ActionListItem()
            {
                Text=SR.MainMenu_Transactions,
                ImagePath = ImageHelper.Actions.Transactions,
                NavigateCommand = new Command(async () =>
                    await Navigate<TransIndexType>().ConfigureAwait(false))
            };

            ActionListItem messagesItem = new ActionListItem()
            {
                Text = SR.MainMenu_Chats,
                ImagePath = ImageHelper.Actions.Messages,
                NavigateCommand = new Command(async () =>
                    await Navigate<MesagesIndexType>().ConfigureAwait(false))
            };

            ActionListItem invoicesItem = new ActionListItem()
            {
                Text = SR.MainMenu_Invoices,
                ImagePath = ImageHelper.Actions.Invoices,
                NavigateCommand = new Command(async () => 
                    await Navigate<TelleTix.ViewModels.Root.InvoicesRoot>().ConfigureAwait(false))
            };

            ActionListItem otherUserItem = new ActionListItem()
            {
                Text = SR.MainMenu_Users,
                ImagePath = ImageHelper.Actions.Users,
                NavigateCommand = new Command(async () =>
                    await Navigate<Start>().ConfigureAwait(false))
            };

            ActionListItem notificationsItem = new ActionListItem()
            {
                Text = SR.MainMenu_Notifications,
                ImagePath = ImageHelper.Actions.Notifications,
                NavigateCommand = new Command(async () =>
                    await Navigate<TelleTix.ViewModels.Notifications.List>().ConfigureAwait(false))
            };

            // StartWith(notifications) sets the badge as soon as the page is built rather than on
            // the first change. Because the exclude set is also watched, flagging or clearing a
            // category updates the badge even when the count itself is unchanged.
            notifications.MyWhenAnyPropertyChanged(nameof(NotificationsModel.Notifications), nameof(NotificationsModel.NotificationCounterExcludes)).StartWith(notifications)
                .Select(x => GetIfFlagged(x.NotificationCounterExcludes, NotificationCounterExcludes.Notifications, x.Notifications))
                .Subscribe(x => notificationsItem.Notifications = x);

            ActionListItem telepayItem = new ActionListItem()
            {
                Text = SR.MainMenu_PayForServices,
                ImagePath = ImageHelper.Actions.Telepay,
                NavigateCommand = new Command(async () =>
                   await Navigate<TelleTix.ViewModels.Telepay.Index>().ConfigureAwait(false))
            };

            ActionListItem servicesItem = new ActionListItem()
            {
                Text = SR.MainMenu_Services,
                ImagePath = ImageHelper.Actions.DorvaTo,
                NavigateCommand = new Command(async () =>
                    await Navigate<ViewModels.Services.Index>().ConfigureAwait(false))
            };

            notifications.MyWhenAnyPropertyChanged(nameof(NotificationsModel.Messages), nameof(NotificationCounterExcludes)).StartWith(notifications)
               .Select(x => GetIfFlagged(x.NotificationCounterExcludes, NotificationCounterExcludes.Messages, x.Messages))
               .Subscribe(x => messagesItem.Notifications = x);

            notifications.MyWhenAnyPropertyChanged(nameof(NotificationsModel.TotalTransactions), nameof(NotificationCounterExcludes)).StartWith(notifications)
               .Select(x => GetIfFlagged(x.NotificationCounterExcludes, NotificationCounterExcludes.Transactions, x.TotalTransactions))
               .Subscribe(x => transactionsItem.Notifications = x);

            // The invoices badge is the sum of incoming and outgoing counts, each filtered by its
            // own flag. For example, 3 incoming and 2 outgoing with OutInvoices excluded gives 3 +
            // 0 = 3.
            notifications.MyWhenAnyPropertyChanged(nameof(NotificationsModel.TotalInInvoices), nameof(NotificationsModel.TotalOutInvoices), nameof(NotificationCounterExcludes)).StartWith(notifications)
                .Select(x => 
                    GetIfFlagged(x.NotificationCounterExcludes, NotificationCounterExcludes.InInvoices, x.TotalInInvoices)
                    + GetIfFlagged(x.NotificationCounterExcludes, NotificationCounterExcludes.OutInvoices, x.TotalOutInvoices))
                .Subscribe(x => invoicesItem.Notifications = x);

            // The other-user badge watches only OtherUser and passes it through unfiltered, so the
            // exclude settings do not affect it.
            notifications.MyWhenAnyPropertyChanged(nameof(NotificationsModel.OtherUser)).StartWith(notifications)
                .Subscribe(x => otherUserItem.Notifications = x.OtherUser);

            notifications.MyWhenAnyPropertyChanged(nameof(NotificationsModel.CustomerBills), nameof(NotificationCounterExcludes)).StartWith(notifications)
                .Select(x => GetIfFlagged(x.NotificationCounterExcludes, NotificationCounterExcludes.CustomerBills, x.CustomerBills))
                .Subscribe(x => telepayItem.Notifications = x);

            // The services badge adds Events, which is governed by the CaldeTor flag, to WmDebt,
            // which has its own flag. For example, 4 events and 1 debt with CaldeTor excluded
            // gives 0 + 1 = 1.
            notifications.MyWhenAnyPropertyChanged(nameof(NotificationsModel.Events), nameof(NotificationsModel.WmDebt), nameof(NotificationCounterExcludes)).StartWith(notifications)
                .Select(x => GetIfFlagged(x.NotificationCounterExcludes, NotificationCounterExcludes.CaldeTor, x.Events)
                    + GetIfFlagged(x.NotificationCounterExcludes, NotificationCounterExcludes.WmDebt, x.WmDebt))
                .Subscribe(x => servicesItem.Notifications = x);

            ActionListItem qrItem;
            if (!platform.IsCameraAvailable())
            {
                // Without a camera the QR slot is left null, and the Where filter at the end of
                // the array removes it, so no QR tile appears.
                qrItem = default(ActionListItem);
            }
            else
            {
                qrItem = new ActionListItem()
                {
                    Text = SR.MainMenu_QrCode,
                    ImagePath = ImageHelper.Actions.QrCode,
                    NavigateCommand = NavigationHelper.ScanPageWithPermissionsCheck
                };
            }

            // Array order is the tile order on screen. When a null slot is removed, the tiles
            // after it move up one place.
            ActionListItem[] items = new[]
            {
                new ActionListItem()
                {
                    Text=SR.MainMenu_Correspondents,
                    ImagePath = ImageHelper.Actions.Correspondents,
                    NavigateCommand = new Command(async () => 
                        await Navigate<TelleTix.ViewModels.Correspondents.ListViewModel>().ConfigureAwait(false))
                },
                transactionsItem,
                messagesItem,
                notificationsItem,
                invoicesItem,
                telepayItem,
                servicesItem,
                new ActionListItem()
                {
                    Text=SR.MainMenu_Settings,
                    ImagePath = ImageHelper.Actions.Settings,
                    NavigateCommand = new Command(async () => 
                        await Navigate<ActionIndex>().ConfigureAwait(false))
                },
                qrItem,
                otherUserItem,
                new ActionListItem<ChatIndexType>(SR.Settings_Index_Support, (t, p) => {
                    // The support chat opens on the support's fixed id, as Settings › Support does; the
                    // tile is initialised through the push callback, not a plain Navigate.
                    t.DataSource = new ChatInitDataSource("123456789012", null);
                    })
                    {
                        ImagePath = ImageHelper.Actions.Support
                    }
            }.Where(x => x != null).ToArray();

            // Tiles are added only after every badge subscription exists, so each tile already
            // carries its initial count when it is added.
            InitialItems.AddRange(items);
            BottomMenuItems.AddRange(bm.GetBottomMenu(BottomMenuAction.More));
        }

        /// <summary>
        /// Pushes a new page for view model T unless the current one already is a T, so repeated
        /// taps on the same tile do not stack duplicate pages. When init is given, the overload
        /// that receives the new view model and its page is used, which lets the caller set data
        /// before display.
        /// </summary>
        protected Task Navigate<T>(Action<T, Page> init = null)
            where T : Core.Mvvm.ViewModel
        {
            if (Navigation.Current is T)
            {
                return Task.CompletedTask;
            }
            return init == null ? Navigation.PushAsync<T>(false) : Navigation.PushAsync(init, false);            
        }

        /// <summary>
        /// Returns 0 when the exclude set contains the flag, and the count otherwise. For example,
        /// with excludes Messages|Transactions, flag Messages and count 7 give 0, while flag
        /// InInvoices and count 7 give 7.
        /// </summary>
        static int GetIfFlagged(NotificationCounterExcludes sett, NotificationCounterExcludes flag, int x)
        {
            return (sett.HasFlag(flag)) ? 0 : x;
        }
    }
}
