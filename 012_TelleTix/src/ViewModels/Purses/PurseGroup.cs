/*
 * Holds one collapsible group of the purses home list and the open/closed state object it shares.
 * The constructor sorts the items with a comparer chosen by key, derives the header values from
 * them, and subscribes to the state. ToggleCommand flips the state, the subscription calls
 * SetOpen, and SetOpen refills or empties the group's visible rows from _items and then raises
 * SizePropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using App.Extensions;
using App.Utils.Extensions;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Settings;
using TelleTix.Extensions;
using TelleTix.ViewModels.Purses.IndexPartWidget;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Purses
{
    public class PurseGroup : Group<PurseIndexListItem>
    {
        #region Fields

        private bool isVisible;
        private bool open;
        private decimal amount;
        private decimal wmzamount;
        private string wmzText;
        private string detail;
        /// <summary>
        /// The open flag lives here rather than in the group. The group flips it through
        /// ToggleCommand and follows its changes.
        /// </summary>
        private readonly PurseGroupState _state;

        #endregion

        /// <summary>
        /// This is raised apart from PropertyChanged at the end of each SetOpen, after the rows
        /// have been added or cleared.
        /// </summary>
        public event PropertyChangedEventHandler SizePropertyChanged;

        #region Properties

        public bool IsVisible
        {
            get => isVisible;
            set
            {
                isVisible = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsVisible)));
            }
        }

        public bool Open
        {
            get => open;
            set
            {
                open = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Open)));
            }
        }

        public decimal Amount
        {
            get => amount;
            set
            {
                amount = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Amount)));
            }
        }

        public decimal WmzAmount
        {
            get => wmzamount; set
            {
                wmzamount = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WmzAmount)));
            }
        }

        public string WmzText
        {
            get => wmzText;
            set
            {
                wmzText = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WmzText)));
            }
        }

        public string Detail
        {
            get => detail;
            set
            {
                detail = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Detail)));
            }
        }

        /// <summary>
        /// ShowWmz and HideBalance raise no change notification. They are set only in the
        /// constructor and are compared in Equals.
        /// </summary>
        public bool ShowWmz { get; set; }

        public bool HideBalance { get; set; }
        #endregion


        /// <summary>
        /// title with set color
        /// </summary>
        private FormattedString ft;

        public FormattedString FormattedTitle
        {
            get => ft;
            set
            {
                ft = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormattedTitle)));
            }
        }

        #region Constructor & Method

        /// <summary>
        /// A group of the purses home: the purses of one currency (key = the currency), the
        /// attached cards or the services. The items are sorted by the group's order; the header
        /// shows the count and, for a currency, the total and its WMZ estimate. Whether it is open
        /// lives in state, which the home keeps per key, so a refresh keeps it; a closed group
        /// holds no rows.
        /// </summary>
        public PurseGroup(string key, string title, List<PurseIndexListItem> items, PurseGroupState state)
        {
            Key = key;
            Title = title;
            _state = state;
            _items = items;
            // List.Sort works in place, so the caller's list is reordered as well.
            _items.Sort(GetComparer(key));

            // Any key other than the two reserved names is treated as a currency, and that key
            // also serves as the unit after the total in the title.
            var isCurrency = key != CardsGroupName && key != ServicesGroupName;
            // Cards get the card count text, currency groups get the purse count text, and the
            // services group gets no detail (null).
            Detail = key == CardsGroupName ? GetCardCountText(items.Count) : isCurrency ? GetPurseCountText(items.Count) : null;
            // A single item with a hidden balance hides the total for the whole group.
            HideBalance = items.Any(x => x.HideBalance);
            ShowWmz = isCurrency && items.Any(x => x.ShowWmz);
            Amount = items.Sum(x => x.Amount);
            WmzAmount = items.Sum(x => x.WmzAmount);
            // For example, summed WMZ amounts of 10 and 2.5 give "~" + 12.5 formatted + " WMZ".
            // Non-currency groups get null.
            WmzText = ShowWmz ? "~" + WmzAmount.FormatDecimal() + " WMZ" : null;

            var fs = new FormattedString();
            fs.Spans.Add(new Span { Text = title, FontAttributes = FontAttributes.Bold });
            // The span reads the title, two spaces, the formatted sum, a space and the key. It is
            // added only for currency groups whose balance is not hidden.
            if (isCurrency && !HideBalance)
                fs.Spans.Add(new Span { Text = "  " + Amount.FormatDecimal() + " " + key });
            FormattedTitle = fs;
            // A group with no items is hidden.
            IsVisible = items.Count > 0;

            ToggleCommand = new Command(() => _state.Open = !_state.Open);
            // Each later change of the state's Open property calls SetOpen. The direct call below
            // applies the value the state already holds at construction.
            _state.MyWhenAnyPropertyChanged(nameof(PurseGroupState.Open))
                .ToWeakObservable(this)
                .Subscribe(x => SetOpen(x.Open));
            SetOpen(_state.Open);
        }

        public ICommand ToggleCommand { get; }

        private void SetOpen(bool value)
        {
            Open = value;
            // Clearing before refilling means that opening twice in a row does not duplicate rows.
            Clear();
            if (value)
                AddRange(_items);
            SizePropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Open)));
        }

        /// <summary>
        /// One shared comparer, sorting by descending balance, serves every currency group.
        /// </summary>
        private static readonly IComparer<PurseIndexListItem> PurseComparer = new Index.PurseComparer(PurseListSorting.DescendingBalance);

        private IComparer<PurseIndexListItem> GetComparer(string groupName)
        {
            if (groupName == CardsGroupName) return CardComparer.Instance;
            if (groupName == ServicesGroupName) return ServiceComparer.Instance;
            return PurseComparer;
        }


        private static string GetPurseCountText(int x) => x.GetCountText(SR.Purse_Index_Purse, SR.Purse_Index_2Purses, SR.Purse_Index_Purses);

        private static string GetCardCountText(int x) => x.GetCountText(SR.Purse_Index_Card, SR.Purse_Index_2Cards, SR.Purse_Index_Cards);
        public string Key { get; set; }


        #region Compare


        /// <summary>
        /// Two groups are equal only if their keys, totals and flags match and the base Group
        /// equality also holds.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is PurseGroup c)) return false;
            return Equals(c) && base.Equals(c);

        }

        private bool Equals(PurseGroup to)
        {
            return Key == to.Key
                   && Amount == to.Amount
                   && ShowWmz == to.ShowWmz
                   && HideBalance == to.HideBalance;
        }

        /// <summary>
        /// A constant hash stays consistent with Equals, which reads settable properties, at the
        /// cost of putting every group in the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        #endregion

        #region Groups Items

        public const string CardsGroupName = "cards";

        public const string ServicesGroupName = "services";

        /// <summary>
        /// The full sorted list. It is kept while the visible rows are cleared, so reopening can
        /// restore them.
        /// </summary>
        private readonly List<PurseIndexListItem> _items;

        #endregion

        #endregion
    }

    /// <summary>
    /// Open notifies through SetProperty, and that notification drives SetOpen in each group
    /// subscribed to this state.
    /// </summary>
    public class PurseGroupState : ObservableObject
    {
        private bool open;


        public bool Open
        {
            get => open;
            set => SetProperty(ref open, value);
        }

    }
}
