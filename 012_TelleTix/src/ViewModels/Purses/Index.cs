using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.DevicePlatform;
using App.Core.Model;
using App.Utils;
using DynamicData;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.Settings;
using TelleTix.Extensions;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Purses
{
    /// <summary>
    /// The purses home: the user's purses and pseudo-purses grouped by currency, the attached
    /// cards and the trading (INDX) balance, each as a card with its send and top-up buttons; the
    /// profile, notifications and scan in the top bar; create a purse, show or hide empty purses
    /// and the order in the toolbar; the main bottom menu. In the list view mode the rows come
    /// flat, in the order the user picked.
    /// </summary>
    [RegisterViewAttribite(typeof(global::TelleTix.Views.Purses.Index))]
    public class Index : ListViewModelBase<PurseIndexListItem>
    {
        private readonly QuaritroClientSettings _cs;
        private readonly QuaritroUserModel _user;
        private readonly SourceList<PurseIndexListItem> _items = new SourceList<PurseIndexListItem>();
        private readonly ObservableCollectionFast<PurseGroup> _groups = new ObservableCollectionFast<PurseGroup>();
        private readonly Dictionary<string, PurseGroupState> _states = new Dictionary<string, PurseGroupState>();
        private readonly ToolbarItem _emptyToolbarItem;
        private readonly PurseIndexListItem _indxItem;

        public Index(QuaritroClientSettings cs, IDevicePlatform device, QuaritroUserModel user, BottomMenuHelper bm)
            : base(true, false)
        {
            _cs = cs;
            _user = user;
            Title = SR.Purses_List_Title;
            // Settings > Interface marks this type changed when the view mode changes.
            UpdateType = 1;
            UseCached = true;
            GroupingEnabled = cs.PurseListViewMode != PurseListViewMode.List;
            Groups = new ReadOnlyObservableCollection<PurseGroup>(_groups);

            TopToolbarLeftItem = new TopMenuItem
            {
                IconImageSource = _user.UserName.GetCorrIcon(),
                Command = new Command(async () => await Navigation.PushAsync<SelfInfo.SelfInfo>(false).ConfigureAwait(false))
            };
            TopToolbarItems.Add(new TopMenuItem
            {
                IconImageSource = ImageHelper.TopToolbar.Notification,
                Command = new Command(async () => await Navigation.PushAsync<Notifications.List>(false).ConfigureAwait(false))
            });
            if (device.IsCameraAvailable())
            {
                TopToolbarItems.Add(new TopMenuItem
                {
                    Text = SR.Purses_List_ScanQrCode,
                    IconImageSource = ImageHelper.TopToolbar.QrCode,
                    Command = NavigationHelper.ScanPageWithPermissionsCheck
                });
            }

            ToolbarItems.Add(new ToolbarItem
            {
                Text = SR.Purse_List_CreateNew,
                IconImageSource = ImageHelper.Toolbar.Add,
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(async () => await Navigation.PushAsync<Create.Index>(false).ConfigureAwait(false))
            });
            ToolbarItems.Add(new ToolbarItem
            {
                Text = SR.Purse_List_Sorting_AlertTitle,
                IconImageSource = ImageHelper.Toolbar.Sort,
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(async () => await SelectSorting().ConfigureAwait(false))
            });
            _emptyToolbarItem = new ToolbarItem
            {
                Order = ToolbarItemOrder.Secondary,
                Command = new Command(async () =>
                {
                    _cs.HideEmptyPurses = !_cs.HideEmptyPurses;
                    await DoRefresh().ConfigureAwait(false);
                })
            };

            // The trading balance's card follows the balance's data from the first load on.
            _indxItem = new PurseIndexListItem(_user.Indx.Balance, this, _user);
            SetSourceItems(_items.Connect());
            BottomMenuItems.AddRange(bm.GetBottomMenu(BottomMenuAction.Purses), true);
        }

        /// <summary>
        /// The groups of the home (one per currency, then cards, then services), shown while
        /// grouping is on.
        /// </summary>
        public new ReadOnlyObservableCollection<PurseGroup> Groups { get; }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            try
            {
                IsRefreshing = true;
                var all = _user.Purses.AllPurses;
                var cards = _user.Cards;
                var indx = _user.Indx.Balance;
                await Task.WhenAll(all.Load(mode), cards.Load(mode), LoadIndx(indx, mode)).ConfigureAwait(true);

                var purses = all.Items.AsEnumerable();
                // Hiding empty purses is offered only where it changes something.
                if (all.CanHideEmpty && _cs.HideEmptyPurses)
                    purses = purses.Where(x => x.Amount != 0);

                var items = purses.Select(x => new PurseIndexListItem(x, _user))
                    .Concat(cards.Items.Select(x => new PurseIndexListItem(x, _user)))
                    .ToList();
                if (indx.Data?.IsRegistered == true)
                    items.Add(_indxItem);

                items.Sort(new PurseComparer(_cs.PurseListSorting));
                _items.Update(items);
                UpdateGroups(items);

                _emptyToolbarItem.Text = _cs.HideEmptyPurses ? SR.Purse_List_ShowEmpty : SR.Purse_List_HideEmpty;
                _emptyToolbarItem.IconImageSource = _cs.HideEmptyPurses ? ImageHelper.Toolbar.ShowEmptyPurses : ImageHelper.Toolbar.HideEmptyPurses;
                UpdateToolbarItemVisibility(_emptyToolbarItem, all.CanHideEmpty);
            }
            finally
            {
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// The trading balance is an extra: a failure to load it leaves the purses shown.
        /// </summary>
        private static async Task LoadIndx(LoadableData indx, ApiRequestMode mode)
        {
            try
            {
                await indx.Load(mode).ConfigureAwait(false);
            }
            catch (Api.Core.Exceptions.ApiCallException)
            {
            }
        }

        private void UpdateGroups(List<PurseIndexListItem> items)
        {
            var groups = items
                .GroupBy(x => x.Group)
                .OrderBy(x => x.Key == PurseGroup.ServicesGroupName ? 2 : x.Key == PurseGroup.CardsGroupName ? 1 : 0)
                .ThenBy(x => x.Key, StringComparer.Ordinal)
                .Select(x => new PurseGroup(x.Key, GetGroupTitle(x.Key), x.ToList(), GetState(x.Key)))
                .ToList();
            // The list is bound to the groups: they change on the UI thread, the cached load running on a worker.
            Device.BeginInvokeOnMainThread(() => _groups.AddRange(groups, true));
        }

        private static string GetGroupTitle(string key)
        {
            if (key == PurseGroup.CardsGroupName) return SR.Purse_Index_AttachedCardsAndAccounts;
            if (key == PurseGroup.ServicesGroupName) return SR.MainMenu_Services;
            return key;
        }

        /// <summary>
        /// A group is open until the user closes it; the state outlives the refreshes.
        /// </summary>
        private PurseGroupState GetState(string key)
        {
            if (!_states.TryGetValue(key, out var state))
                _states[key] = state = new PurseGroupState { Open = true };
            return state;
        }

        private async Task SelectSorting()
        {
            var names = new Dictionary<string, PurseListSorting>
            {
                [SR.Purse_List_Sorting_Name] = PurseListSorting.Notes,
                [SR.Purse_List_Sorting_Balance] = PurseListSorting.Balance,
                [SR.Purse_List_Sorting_Number] = PurseListSorting.Number,
            };
            var selected = await Dialogs.ActionSheet(SR.Purse_List_Sorting_AlertTitle, SR.Alert_Confirm_Cancel, names.Keys.ToArray()).ConfigureAwait(true);
            if (selected == null || !names.TryGetValue(selected, out var sorting))
                return;

            _cs.PurseListSorting = sorting;
            var items = _items.Items.ToList();
            items.Sort(new PurseComparer(sorting));
            _items.Update(items);
        }

        /// <summary>
        /// The order of purse cards: by name (the purse's notes), by balance (smallest first, or
        /// largest first with DescendingBalance), or by number; ties go by number.
        /// </summary>
        public class PurseComparer : IComparer<PurseIndexListItem>
        {
            private readonly PurseListSorting _sorting;

            public PurseComparer(PurseListSorting sorting)
            {
                _sorting = sorting;
            }

            public int Compare(PurseIndexListItem x, PurseIndexListItem y)
            {
                if (ReferenceEquals(x, y)) return 0;
                if (x == null) return -1;
                if (y == null) return 1;

                int c;
                switch (_sorting)
                {
                    case PurseListSorting.Balance:
                        c = x.Amount.CompareTo(y.Amount);
                        break;
                    case PurseListSorting.DescendingBalance:
                        c = y.Amount.CompareTo(x.Amount);
                        break;
                    case PurseListSorting.Number:
                        c = 0;
                        break;
                    default:
                        c = string.Compare(x.PurseName, y.PurseName, StringComparison.CurrentCultureIgnoreCase);
                        break;
                }

                return c != 0 ? c : string.CompareOrdinal(x.PurseNumber, y.PurseNumber);
            }
        }
    }
}
