using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using App.Extensions;
using Resx;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Extensions;
using TelleTix.Core.Settings;
using TelleTix.Extensions;
using TelleTix.ViewModels;
using TelleTix.ViewModels.CaldeTor;
using TelleTix.ViewModels.Services;
using TelleTix.ViewModels.TelsaNex;
using TelleTix.ViewModels.Transactions;
using Xamarin.Forms;

namespace TelleTix.Core
{
    /// <summary>
    /// The tabs of the main bottom menu, in their order.
    /// </summary>
    public enum BottomMenuAction
    {
        Purses = 0,
        Payments = 1,
        Chats = 2,
        More = 3,
    }

    /// <summary>
    /// Builds the bottom menus: the main one (purses home, payments, chats, more), the events one
    /// (feed, groups, notifications) and the exchanger's (the two directions of a pair). Tapping a
    /// tab that is not the current one opens its screen in place of the current one, so switching
    /// tabs does not grow the navigation stack.
    /// </summary>
    public class BottomMenuHelper
    {
        public enum EventsMenuSelected
        {
            Feed,
            Groups,
            Notifications,
        }

        private readonly QuaritroUserModel _user;

        public BottomMenuHelper(QuaritroUserModel user)
        {
            _user = user;
        }

        public List<BottomMenuItem> GetBottomMenu(BottomMenuAction selected)
        {
            return GetBottomMenu((int)selected);
        }

        public List<BottomMenuItem> GetBottomMenu(int selected)
        {
            var items = new List<BottomMenuItem>
            {
                Create<PursesRootType>(SR.MainMenu_Purses, ImageHelper.BottomMenu.Purses, selected == (int)BottomMenuAction.Purses),
                Create<PaymentsIndex>(SR.Transactions_PaymentsIndex_Title, ImageHelper.BottomMenu.Payments, selected == (int)BottomMenuAction.Payments),
                Create<MesagesIndexType>(SR.MainMenu_Chats, ImageHelper.BottomMenu.Messages, selected == (int)BottomMenuAction.Chats),
                Create<More>(SR.BottomMenu_More, ImageHelper.BottomMenu.More, selected == (int)BottomMenuAction.More),
            };

            var nm = _user?.Notifications;
            if (nm != null)
            {
                // Chats show unread messages; More shows what its tiles count (transactions,
                // invoices, notifications, bills, events and loans).
                Badge(items[(int)BottomMenuAction.Chats], nm, x => x.GetIfFlagged(NotificationCounterExcludes.Messages, x.Messages),
                    nameof(NotificationsModel.Messages));
                Badge(items[(int)BottomMenuAction.More], nm, x =>
                        x.GetIfFlagged(NotificationCounterExcludes.Transactions, x.TotalTransactions)
                        + x.GetIfFlagged(NotificationCounterExcludes.InInvoices, x.TotalInInvoices)
                        + x.GetIfFlagged(NotificationCounterExcludes.OutInvoices, x.TotalOutInvoices)
                        + x.GetIfFlagged(NotificationCounterExcludes.Notifications, x.Notifications)
                        + x.GetIfFlagged(NotificationCounterExcludes.CustomerBills, x.CustomerBills)
                        + x.GetIfFlagged(NotificationCounterExcludes.CaldeTor, x.Events)
                        + x.GetIfFlagged(NotificationCounterExcludes.WmDebt, x.WmDebt),
                    nameof(NotificationsModel.TotalTransactions), nameof(NotificationsModel.TotalInInvoices),
                    nameof(NotificationsModel.TotalOutInvoices), nameof(NotificationsModel.Notifications),
                    nameof(NotificationsModel.CustomerBills), nameof(NotificationsModel.Events), nameof(NotificationsModel.WmDebt));
            }

            return items;
        }

        public List<BottomMenuItem> GetEventsBottomMenu(EventsMenuSelected selected)
        {
            var items = new List<BottomMenuItem>
            {
                Create<FeedViewModel>(SR.CaldeTor_Index_Feed, ImageHelper.Actions.CaldeTor_Feed, selected == EventsMenuSelected.Feed),
                Create<GroupsViewModel>(SR.CaldeTor_Index_Groups, ImageHelper.Actions.CaldeTor_Groups, selected == EventsMenuSelected.Groups),
                Create<NotificationsViewModel>(SR.CaldeTor_Index_Notifications, ImageHelper.Actions.CaldeTor_Notifications, selected == EventsMenuSelected.Notifications),
            };

            var nm = _user?.Notifications;
            if (nm != null)
            {
                Badge(items[1], nm, x => x.CaldeTorGroups, nameof(NotificationsModel.CaldeTorGroups));
                Badge(items[2], nm, x => x.CaldeTorNotifications, nameof(NotificationsModel.CaldeTorNotifications));
            }

            return items;
        }

        /// <summary>
        /// The two directions of an exchange pair: the offers to buy each side. The other direction
        /// opens with the pair swapped.
        /// </summary>
        public List<BottomMenuItem> GetExchangerQueriesBottomMenu(QueriesSingle current, int index)
        {
            BottomMenuItem Direction(int i, IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel item,
                IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel counter)
            {
                return new BottomMenuItem
                {
                    Text = $"{SR.TelsaNex_Offers_Buy} {item.GetInName()}",
                    IconImageSource = ImageHelper.Actions.TelsaNex,
                    Selected = i == index,
                    Command = new Command(async () =>
                    {
                        if (i == index)
                            return;

                        var nav = current.Navigation;
                        await nav.PushAsync<QueriesSingle>((vm, p) =>
                        {
                            vm.Item = item;
                            vm.CounterItem = counter;
                            vm.Index = i;
                        }).ConfigureAwait(true);
                        await nav.RemoveAsync(current, false).ConfigureAwait(false);
                    }),
                };
            }

            // Index 0 is the pair as the screen holds it, index 1 the swapped one.
            var first = index == 0 ? current.Item : current.CounterItem;
            var second = index == 0 ? current.CounterItem : current.Item;
            return new List<BottomMenuItem>
            {
                Direction(0, first, second),
                Direction(1, second, first),
            };
        }

        private static BottomMenuItem Create<T>(string title, ImageSource icon, bool selected) where T : ViewModel
        {
            return new BottomMenuItem
            {
                Text = title,
                IconImageSource = icon,
                Selected = selected,
                Command = new Command(async () =>
                {
                    if (selected)
                        return;

                    var nav = Resolver.Resolve<ViewModelNavigation>();
                    var current = nav.Current;
                    await nav.PushAsync<T>(false).ConfigureAwait(true);
                    // The tab left is closed, so the stack holds one tab screen at a time.
                    if (current is DataViewModelBase tab && tab.BottomMenuItems.Count != 0)
                        await nav.RemoveAsync(current, false).ConfigureAwait(false);
                }),
            };
        }

        private static void Badge(BottomMenuItem item, NotificationsModel nm, Func<NotificationsModel, int> count, params string[] properties)
        {
            item.HasNotifications = count(nm) > 0;
            nm.MyWhenAnyPropertyChanged(properties.Concat(new[] { nameof(NotificationsModel.NotificationCounterExcludes) }).ToArray())
                .Select(count)
                .ToWeakObservable(item)
                .Subscribe(x => item.HasNotifications = x > 0);
        }
    }
}
