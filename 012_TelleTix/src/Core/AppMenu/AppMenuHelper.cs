using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using App.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Settings;
using TelleTix.ViewModels;
using Xamarin.Forms;
using MenuItem = TelleTix.ViewModels.Layout.MenuItem;

namespace TelleTix.Core.AppMenu
{
    /// <summary>
    /// One entry of the side menu: its tag (the key kept in QuaritroClientSettings.EnabledMenuItems),
    /// its name and icon, the feature of the user's available features it needs, and the screen it
    /// opens. A counter, where given, shows the notification count of its section as a badge.
    /// </summary>
    public class AppMenuItem
    {
        private readonly Func<ViewModelNavigation, Task> _navigate;

        public AppMenuItem(string tag, string name, string icon, Func<ViewModelNavigation, Task> navigate,
            Func<TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel, bool> feature = null)
        {
            Tag = tag;
            Name = name;
            Icon = icon;
            _navigate = navigate;
            Feature = feature;
        }

        public string Tag { get; }
        public string Name { get; }
        public string Icon { get; }

        /// <summary>
        /// Items that cannot be switched off in Settings > Main menu.
        /// </summary>
        public bool IsAlwaysEnabled { get; set; }

        /// <summary>
        /// Null when the item needs no feature.
        /// </summary>
        public Func<TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel, bool> Feature { get; }

        /// <summary>
        /// The counter properties of NotificationsModel this item's badge follows, and how it is
        /// summed from them.
        /// </summary>
        public string[] CounterProperties { get; set; }
        public Func<NotificationsModel, int> Counter { get; set; }

        public bool IsAvailable(TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel af)
        {
            // Before the features are known, only the items that need none are shown.
            return Feature == null || (af != null && Feature(af));
        }

        /// <summary>
        /// With nothing stored yet every available item is on; once the user has chosen, only the
        /// chosen tags are.
        /// </summary>
        public bool IsEnabled(string[] current, TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel af)
        {
            if (!IsAvailable(af))
                return false;

            return IsAlwaysEnabled || current == null || current.Contains(Tag);
        }

        public Task Navigate(ViewModelNavigation navigation)
        {
            return _navigate(navigation);
        }

        public MenuItem ToMenuItem(NotificationsModel nm, bool firstLoad, Action onNavigate)
        {
            var item = new MenuItem
            {
                Title = Name,
                IconSource = Icon,
            };

            item.NavigateCommand = new Command(async () =>
            {
                // The flyout closes first, then the screen opens in the detail's navigation.
                onNavigate?.Invoke();
                await Task.Delay(250).ConfigureAwait(true);
                await Navigate(Resolver.Resolve<ViewModelNavigation>()).ConfigureAwait(false);
            });

            if (Counter != null && nm != null)
            {
                // On the first load the counters are not read yet; the badge follows their changes.
                if (!firstLoad)
                    item.NotificationsCount = Counter(nm);

                nm.MyWhenAnyPropertyChanged(CounterProperties.Concat(new[] { nameof(NotificationsModel.NotificationCounterExcludes) }).ToArray())
                    .Select(Counter)
                    .ToWeakObservable(item)
                    .Subscribe(x => item.NotificationsCount = x);
            }

            return item;
        }
    }

    /// <summary>
    /// The side menu's items in their order. Settings > Main menu switches them on and off
    /// (QuaritroClientSettings.EnabledMenuItems); the user's available features hide those the
    /// account cannot use.
    /// </summary>
    public static class AppMenuHelper
    {
        private static Func<ViewModelNavigation, Task> Push<T>() where T : ViewModel
        {
            return nav => nav.Current is T ? Task.CompletedTask : nav.PushAsync<T>(false);
        }

        private static Func<ViewModelNavigation, Task> Link(string uri)
        {
            return nav => Resolver.Resolve<global::App.Core.AppScheme.IAppLinkHelper>().OpenInApp(new global::App.Core.AppScheme.LinkData(uri, global::App.Core.IncomingEvents.EventSource.InAppLink));
        }

        private static List<AppMenuItem> CreateItems()
        {
            return new List<AppMenuItem>
            {
                new AppMenuItem("Purses", SR.MainMenu_Purses, ImageHelper.Actions.Purses, Push<PursesRootType>()) { IsAlwaysEnabled = true },
                new AppMenuItem("Correspondents", SR.MainMenu_Correspondents, ImageHelper.Actions.Correspondents, Push<ViewModels.Correspondents.ListViewModel>()),
                new AppMenuItem("Chats", SR.MainMenu_Chats, ImageHelper.Actions.Messages, Push<MesagesIndexType>())
                {
                    CounterProperties = new[] { nameof(NotificationsModel.Messages) },
                    Counter = x => x.GetIfFlagged(NotificationCounterExcludes.Messages, x.Messages),
                },
                new AppMenuItem("Transactions", SR.MainMenu_Transactions, ImageHelper.Actions.Transactions, Push<TransIndexType>())
                {
                    CounterProperties = new[] { nameof(NotificationsModel.TotalTransactions) },
                    Counter = x => x.GetIfFlagged(NotificationCounterExcludes.Transactions, x.TotalTransactions),
                },
                new AppMenuItem("Invoices", SR.MainMenu_Invoices, ImageHelper.Actions.Invoices, Push<ViewModels.Root.InvoicesRoot>())
                {
                    CounterProperties = new[] { nameof(NotificationsModel.TotalInInvoices), nameof(NotificationsModel.TotalOutInvoices) },
                    Counter = x => x.GetIfFlagged(NotificationCounterExcludes.InInvoices, x.TotalInInvoices)
                                   + x.GetIfFlagged(NotificationCounterExcludes.OutInvoices, x.TotalOutInvoices),
                },
                new AppMenuItem("Notifications", SR.MainMenu_Notifications, ImageHelper.Actions.Notifications, Push<ViewModels.Notifications.List>())
                {
                    CounterProperties = new[] { nameof(NotificationsModel.Notifications) },
                    Counter = x => x.GetIfFlagged(NotificationCounterExcludes.Notifications, x.Notifications),
                },
                new AppMenuItem("Telepay", SR.MainMenu_Telepay, ImageHelper.Actions.Telepay, Push<ViewModels.Telepay.Index>())
                {
                    CounterProperties = new[] { nameof(NotificationsModel.CustomerBills) },
                    Counter = x => x.GetIfFlagged(NotificationCounterExcludes.CustomerBills, x.CustomerBills),
                },
                new AppMenuItem("Events", SR.MainMenu_Events, ImageHelper.Actions.Events, Push<ViewModels.CaldeTor.Index>())
                {
                    CounterProperties = new[] { nameof(NotificationsModel.Events) },
                    Counter = x => x.GetIfFlagged(NotificationCounterExcludes.CaldeTor, x.Events),
                },
                new AppMenuItem("Files", SR.MainMenu_Files, ImageHelper.Actions.WmFiles, Push<ViewModels.WmFiles.Index>()),
                new AppMenuItem("Market", SR.MainMenu_Market, ImageHelper.Actions.Market, Push<ViewModels.Market.Index>(), x => x.Market),
                new AppMenuItem("Coupon", SR.MainMenu_Coupon, ImageHelper.Actions.Megaseller, Link("quaritro://coupons"), x => x.Coupons)
                {
                    CounterProperties = new[] { nameof(NotificationsModel.MegasellerCoupons) },
                    Counter = x => x.MegasellerCoupons,
                },
                new AppMenuItem("Exchanger", SR.MainMenu_Exchanger, ImageHelper.Actions.TelsaNex, Push<ViewModels.TelsaNex.Index>(), x => x.TelsaNex),
                new AppMenuItem("Indx", SR.MainMenu_Indx, ImageHelper.Actions.Indx, Push<ViewModels.Indx.Balance>(), x => x.Indx),
                new AppMenuItem("Debt", SR.MainMenu_Debt, ImageHelper.Actions.Debt, DebtMenu, x => x.WmDebt)
                {
                    CounterProperties = new[] { nameof(NotificationsModel.WmDebt) },
                    Counter = x => x.GetIfFlagged(NotificationCounterExcludes.WmDebt, x.WmDebt),
                },
                new AppMenuItem("WmEscrow", SR.MainMenu_WmEscrow, ImageHelper.Actions.Escrow, Push<ViewModels.WmEscrow.Root>()),
                new AppMenuItem("Donate", SR.MainMenu_Donate, ImageHelper.Actions.Donate, Push<ViewModels.Donate.Create>(), x => x.Donate),
                new AppMenuItem("Bonus", SR.MainMenu_Bonus, ImageHelper.Actions.WmBonus, Push<ViewModels.WmBonus.ListViewModel>(), x => x.Bonus),
                new AppMenuItem("Services", SR.MainMenu_Services, ImageHelper.Actions.DorvaTo, Push<ViewModels.Services.Index>()),
                new AppMenuItem("Settings", SR.MainMenu_Settings, ImageHelper.Actions.Settings, Push<ViewModels.Settings.ActionIndex>()) { IsAlwaysEnabled = true },
            };
        }

        /// <summary>
        /// Loans open a submenu: the loans taken and given, getting a loan, asking for one, the
        /// credit lines and the requests for a loan made to the user.
        /// </summary>
        private static Task DebtMenu(ViewModelNavigation nav)
        {
            return nav.PushAsync<TileMethodsActions>((t, p) =>
            {
                t.Title = SR.MainMenu_Debt;
                t.InitialItems.Add(new ActionListItem<ViewModels.WmDebt.CreditsRoot>(SR.MainMenu_WmDebt_Loans) { ImagePath = ImageHelper.Actions.DebtCreditsIncome });
                t.InitialItems.Add(new ActionListItem<ViewModels.WmDebt.AutomateLoan.AutomateTenders>(SR.MainMenu_WmDebt_GetALoan) { ImagePath = ImageHelper.Actions.Debt });
                t.InitialItems.Add(new ActionListItem<ViewModels.WmDebt.Tender.Create>(SR.MainMenu_WmDebt_AskForALoan) { ImagePath = ImageHelper.Actions.DebtRequest });
                t.InitialItems.Add(new ActionListItem<ViewModels.WmDebt.CreditLines.CreditLinesRoot>(SR.WmDebt_CreditLinesRoot_Title) { ImagePath = ImageHelper.Actions.DebtTrustLimitsIncome });
                t.InitialItems.Add(new ActionListItem<ViewModels.WmDebt.Tenders>(SR.MainMenu_WmDebt_Tenders, v => v.Type = TalvoTor.Api.Core.WmDebt.CreditOperationTypes.To) { ImagePath = ImageHelper.Actions.DebtTenderIncomeRequests });
            }, false);
        }

        /// <summary>
        /// The items the user's features allow, whether switched on or not.
        /// </summary>
        public static IEnumerable<AppMenuItem> GetAvailable(TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel af)
        {
            return CreateItems().Where(x => x.IsAvailable(af));
        }

        /// <summary>
        /// The items shown in the side menu.
        /// </summary>
        public static IEnumerable<AppMenuItem> GetEnabled(QuaritroClientSettings sett, TalvoTorWebModelsAvailableFeaturesAvailableFeaturesModel af)
        {
            var current = sett.EnabledMenuItems;
            return CreateItems().Where(x => x.IsEnabled(current, af));
        }
    }
}
