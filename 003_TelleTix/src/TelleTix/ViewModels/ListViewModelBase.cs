/*
 * Provides the list-screen base classes. `ListViewModelBase` holds search text, placeholder, and
 * empty, loading, grouping and tile state. `ListViewModelBase<T>` adds refresh and pull-to-refresh
 * commands and refresh and group toolbar items. It turns DynamicData change-set streams into
 * read-only collections, derives `IsListEmpty` from item count and load state, and re-runs a
 * search command when data or search text changes. `PeriodListViewModelBase` adds a From/To date
 * range that refreshes the list when changed. `PagedPeriodListViewModelBase` adds a five-button
 * pager with "from-to/total" text.
 */
using System;
using DynamicData;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using DynamicData.Binding;
using App.Extensions;
using TelleTix.Extensions;
using Resx;
using App.Utils;
using App.Utils.Extensions;
using TelleTix.Core;
using TelleTix.Models;
using Api.Core;
using System.Reactive.Subjects;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace TelleTix.ViewModels
{
	public abstract class ListViewModelBase : DataViewModelBase
	{
		private string searchValue;
		private string placeholder;
		private bool searchVisible;
		private ICommand searchCommand;

		protected ListViewModelBase(bool searchVisible)
		{
			// Writes the field directly, so no change notification is raised during construction.
			this.searchVisible = searchVisible;
			SearchPlaceholder = SR.Search_Placeholder;
		}

		/// <summary>
		/// Example: "  abc " becomes "ABC"; null stays null.
		/// </summary>
		public string SearchValueNormalized => searchValue?.Trim().ToUpperInvariant();

		public string SearchValue
		{
			get => searchValue; set => SetProperty(ref searchValue, value);
		}

		public string SearchPlaceholder
		{
			get => placeholder; set => SetProperty(ref placeholder, value);
		}

		public bool SearchVisible
		{
			get => searchVisible; set => SetProperty(ref searchVisible, value);
		}

		public ICommand SearchCommand
		{
			get => searchCommand; set => SetProperty(ref searchCommand, value);
		}

		private bool _groupingEnabled;

		public bool GroupingEnabled
		{
			get => _groupingEnabled; set => SetProperty(ref _groupingEnabled, value);
		}

		private bool _tilesEnabled;

		public bool TilesEnabled
		{
			get => _tilesEnabled; set => SetProperty(ref _tilesEnabled, value);
		}

		private bool isListEmpty;

		public bool IsListEmpty
		{
			get => isListEmpty; set => SetProperty(ref isListEmpty, value);
		}

		private string listEmptyMessage;

		public string ListEmptyMessage
		{
			get => listEmptyMessage; set => SetProperty(ref listEmptyMessage, value);
		}

		private string loadingMessage;

		/// <summary>
		/// Text under the spinner while the list loads; LoadingImage, when set, replaces the spinner.
		/// </summary>
		public string LoadingMessage
		{
			get => loadingMessage; set => SetProperty(ref loadingMessage, value);
		}

		private ImageSource loadingImage;

		public ImageSource LoadingImage
		{
			get => loadingImage; set => SetProperty(ref loadingImage, value);
		}
	}

	public abstract class ListViewModelBase<T> : ListViewModelBase
	{
		private readonly ToolbarItem _toggleGroupToolbarItem;

		private bool _showGroupItem;

		public bool ShowGroupItem
		{
			get => _showGroupItem; set => SetProperty(ref _showGroupItem, value);
		}


		private int _groupsCount;

		public int GroupsCount
		{
			get => _groupsCount; set => SetProperty(ref _groupsCount, value);
		}

		private bool _isRefreshing;

		public bool IsRefreshing
		{
			get => _isRefreshing; set
			{
				SetProperty(ref _isRefreshing, value);
				RefreshCommand?.ChangeCanExecute();
			}
		}

		protected ListViewModelBase(bool addRefreshToolbarItem = true, bool searchVisible = false) : base(searchVisible)
		{
			_showGroupItem = false;

			// Starts true, so `RefreshCommand` (enabled only when not refreshing) cannot run
			// before the first load ends. `ListViewModelBase<T, TModel>.LoadData` clears the flag
			// on the main thread.
			IsRefreshing = true;
			RefreshCommand = new Command(async () => await DoRefresh().ConfigureAwait(false), () => !IsRefreshing);
			// A pull while a refresh is running is ignored. Otherwise `IsBusy` is cleared before
			// the refresh command runs.
			SwipeToRefreshCommand = new Command(() =>
			{
				if (IsRefreshing)
				{
					return;
				}

				IsBusy = false;
				RefreshCommand?.Execute(null);
			});
			_toggleGroupToolbarItem = new ToolbarItem
			{
				Order = GetSecondaryItemOrder(),
				Command = new Command(() =>
				{
					// `OnGroupToggled` runs before the flip, so an override still sees the old
					// `GroupingEnabled` value.
					OnGroupToggled();
					GroupingEnabled = !GroupingEnabled;
				})
			};
			if (addRefreshToolbarItem)
			{
				var refreshToolbarItem = new ToolbarItem
				{
					Text = SR.List_Refresh,
					IconImageSource = CommonImageHelper.Toolbar.Refresh,
					Command = RefreshCommand
				};
				ToolbarItems.Add(refreshToolbarItem);
			}

			IsPullToRefreshEnabled = true;
			ListEmptyMessage = SR.List_EmptyMessage;
			PopOnInitException = false;
		}

		protected virtual void OnGroupToggled()
		{
		}

		private ReadOnlyObservableCollection<T> _items;

		public ReadOnlyObservableCollection<T> Items
		{
			get => _items;
			private set => SetProperty(ref _items, value);
		}

		private ReadOnlyObservableCollection<Group> _groups;

		public ReadOnlyObservableCollection<Group> Groups
		{
			get => _groups;
			private set => SetProperty(ref _groups, value);
		}

		/// <summary>
		/// The same predicate is re-emitted each time the search fires, which makes a dynamic
		/// filter re-run it over every item. `f` is not given the search text, so it reads the
		/// current value itself.
		/// </summary>
		protected IObservable<Func<T, bool>> CreateSearchFilter(Func<T, bool> f)
		{
			// The filter is given at once, so the list shows its items before any search.
			return CreateSearchObservable().Select(x => f).StartWith(f);
		}

		protected IObservable<string> CreateSearchObservable()
		{
			// Clearing the text passes through at once. Non-empty text passes only after data is
			// initiated, sampled every 200 ms: typing "a", "ab", "abc" inside one window emits
			// only "abc".
			var observable = this.MyWhenAnyPropertyChanged(nameof(SearchValue)).Select(x => x.SearchValue);

			var trigger1 = observable.Where(x => string.IsNullOrEmpty(x));
			var trigger2 = observable.Where(x => DataInitiated && !string.IsNullOrEmpty(x)).Sample(TimeSpan.FromMilliseconds(200));

			return trigger1.Merge(trigger2);
		}

		/// <summary>
		/// The command, `SearchCommand` unless another is given, runs on the dispatcher after data
		/// changes, after `DataInitiated` changes and after search changes. It never runs before
		/// data is initiated.
		/// </summary>
		protected void SetSearchObservableCommand<TObservable>(IObservable<TObservable> data, ICommand command = null)
		{
			RegisterSubscriptions
				(
					GetSearchUpdateObservable(data)
					  .MyObserveOnDispatcher()
					  .MyInvokeCommand(command ?? SearchCommand)
				);
		}

		private IObservable<int> GetSearchUpdateObservable<TObservable>(IObservable<TObservable> data)
		{
			// Every source becomes a plain tick. Data changes are sampled every 100 ms, so a burst
			// of change sets produces one run per window.
			return
				data
				  .Select(_ => 1)
				  .Sample(TimeSpan.FromMilliseconds(100))
				  .Merge(
						this
						  .MyWhenAnyPropertyChanged(nameof(DataInitiated))
						  .Select(_ => 1)
					)
				  .Merge(CreateSearchObservable().Select(_ => 1))
				  .Where(_ => DataInitiated);
		}

		/// <summary>
		/// Materialises the stream into an observable list, binds it on the dispatcher into a
		/// read-only collection, and passes both subscriptions to `RegisterSubscriptions`. The list
		/// is also handed out through `ol` so that callers can watch its count.
		/// </summary>
		protected ReadOnlyObservableCollection<T> SubscribeList(IObservable<IChangeSet<T>> src, out IObservableList<T> ol)
		{
			var list = src.AsObservableList();
			ol = list;
			RegisterSubscriptions(list);

			var boundList = list
				.Connect()
				.MyObserveOnDispatcher()
				.BindFast(out var rdonly, skipInitialData: true);
			RegisterSubscriptions(boundList.Subscribe());

			return rdonly;
		}

		protected void SetSourceItems(IObservable<IChangeSet<T>> src)
		{
			SetSourceItems(SubscribeList(src, out var list));

			// `IsListEmpty` is true only when the list has no items and data has loaded. Two
			// inputs cover both orders: the load finishing while the list is already empty, and
			// the count dropping to 0 after the load. A count of 0 during the first load gives
			// false, so the empty message does not flash.
			RegisterSubscriptions(
				Observable
					.Merge(
						this
							 .WhenValueChanged(x => x.DataLoaded)
							 .Select(t => list.Count == 0 & t),

						list.CountChanged
							  .Select(x => x == 0 && DataLoaded)
					)
					.MyObserveOnDispatcher()
					.MyBindTo(this, x => x.IsListEmpty)
			);
		}

		/// <summary>
		/// Unlike `SetSourceItems`, this binds with `skipInitialData: false`. It also mirrors the
		/// group count into `GroupsCount` and re-checks the group toolbar item after each
		/// collection change.
		/// </summary>
		protected void SetSourceGroups(IObservable<IChangeSet<Group>> src)
		{
			var list = src.AsObservableList();

			RegisterSubscriptions(list);

			var boundList = list
				.Connect()
				.MyObserveOnDispatcher()
				.BindFast(out var rdonly, skipInitialData: false);

			RegisterSubscriptions(boundList.Subscribe());

			RegisterSubscriptions(list.CountChanged.Subscribe(x => GroupsCount = x));

			Groups = rdonly;

			RegisterSubscriptions(Groups.ObserveCollectionChanges().Subscribe(_ => UpdateGroupItemVisibility()));
		}

		private void UpdateGroupItemVisibility()
		{
			// The group toggle appears only when there are groups and `ShowGroupItem` is set. The
			// `Contains` check inserts it at the front once rather than on every change.
			if (Groups == null || Groups.Count == 0 || !ShowGroupItem)
			{
				ToolbarItems.Remove(_toggleGroupToolbarItem);
				return;
			}
			if (!ToolbarItems.Contains(_toggleGroupToolbarItem))
			{
				ToolbarItems.Insert(0, _toggleGroupToolbarItem);
			}
		}

		protected void SetSourceItems(ReadOnlyObservableCollection<T> items)
		{
			Items = items;
		}

		public override void OnViewAppearing()
		{
			// A refresh that is due is started before the base appearing logic runs.
			if (ShouldRefresh())
			{
				RefreshCommand?.Execute(null);
			}

			base.OnViewAppearing();
		}

		public Command RefreshCommand { get; }

		public ICommand SwipeToRefreshCommand { get; }

		private bool isPullToRefreshEnabled;

		public bool IsPullToRefreshEnabled
		{
			get => isPullToRefreshEnabled;
			set => SetProperty(ref isPullToRefreshEnabled, value);
		}

		/// <summary>
		/// Keeps the toggle's text and icon in line with `GroupingEnabled`, and re-checks its
		/// visibility when `ShowGroupItem` changes.
		/// </summary>
		protected virtual void BindModel()
		{
			this
				.MyWhenAnyPropertyChanged(nameof(GroupingEnabled))
				.MyObserveOnDispatcher()
				.Subscribe(x =>
				{
					_toggleGroupToolbarItem.Text = x.GroupingEnabled ? SR.List_Ungroup : SR.List_Group;
					_toggleGroupToolbarItem.IconImageSource = x.GroupingEnabled ? CommonImageHelper.Toolbar.Ungroup : CommonImageHelper.Toolbar.Group;
				});

			this
				.MyWhenAnyPropertyChanged(nameof(ShowGroupItem))
				.MyObserveOnDispatcher()
				.Subscribe(_ =>
				{
					UpdateGroupItemVisibility();
				});
		}
	}


	public abstract class PagedPeriodListViewModelBase<T, TModel> : PeriodListViewModelBase<T, TModel>, IPageable where TModel : Model
	{
		/// <summary>
		/// `UpdatePager` divides by this value, so a derived class must make it positive before the
		/// first load.
		/// </summary>
		protected int _pageSize;
		private int pageNumber;
		public PagerButton FirstButton { get; set; }
		public PagerButton SecondButton { get; set; }
		public PagerButton ThirdButton { get; set; }
		public PagerButton FourthButton { get; set; }
		public PagerButton FifthButton { get; set; }
		/// <summary>
		/// The five buttons in display order; `UpdatePager` addresses them by index 0 to 4.
		/// </summary>
		protected List<PagerButton> Buttons = new List<PagerButton>(5);
		private int total;
		private string totalText;
		private bool firstLabelVisible;
		private bool secondLabelVisible;

		protected PagedPeriodListViewModelBase()
		{
			pageNumber = 1;
			// Only the first button has a preset page; the others get theirs in `UpdatePager`.
			FirstButton = new PagerButton(this) { Text = 1, Page = 1 };
			SecondButton = new PagerButton(this);
			ThirdButton = new PagerButton(this);
			FourthButton = new PagerButton(this);
			FifthButton = new PagerButton(this);
			Buttons.Add(FirstButton);
			Buttons.Add(SecondButton);
			Buttons.Add(ThirdButton);
			Buttons.Add(FourthButton);
			Buttons.Add(FifthButton);
		}

		protected void UpdatePager(int pn, int total)
		{
			// Uses ceiling division: 23 items at 10 per page gives 3 pages.
			var totPages = total / _pageSize;
			if (total % _pageSize > 0)
			{
				totPages++;
			}

			// With five pages or fewer each page gets its own button and extra buttons are hidden.
			// For 3 pages, buttons 1 to 3 show and there are no gap labels.
			if (totPages <= 5)
			{
				for (int i = 0; i < Buttons.Count; i++)
				{
					Buttons[i].IsVisible = i < totPages;
					Buttons[i].Page = i + 1;
					Buttons[i].Text = i + 1;
				}

				FirstLabelVisible = false;
				SecondLabelVisible = false;
			}
			else
			{
				Buttons.Each(x => x.IsVisible = true);
				// Near the start it shows 1 to 4 and then the last page, with a gap label before
				// the last. Example: 10 pages, page 2 gives 1 2 3 4 … 10.
				if (pn <= 3)
				{
					for (int i = 0; i < 4; i++)
					{
						Buttons[i].Page = i + 1;
						Buttons[i].Text = i + 1;
					}

					Buttons[4].Page = totPages;
					Buttons[4].Text = totPages;
					FirstLabelVisible = false;
					SecondLabelVisible = true;
				}
				else if (pn >= totPages - 2)
				{
					for (int i = 4; i > 0; i--)
					{
						Buttons[i].Page = totPages - (4 - i);
						Buttons[i].Text = totPages - (4 - i);
					}

					Buttons[0].Page = 1;
					Buttons[0].Text = 1;
					FirstLabelVisible = true;
					SecondLabelVisible = false;
				}
				else
				{
					// In the middle it shows first, previous, current, next and last, with both
					// gap labels. Example: page 5 of 10 gives 1 … 4 5 6 … 10.
					Buttons[0].Page = 1;
					Buttons[0].Text = 1;

					Buttons[1].Page = pn - 1;
					Buttons[1].Text = pn - 1;

					Buttons[2].Page = pn;
					Buttons[2].Text = pn;

					Buttons[3].Page = pn + 1;
					Buttons[3].Text = pn + 1;

					Buttons[4].Page = totPages;
					Buttons[4].Text = totPages;
					FirstLabelVisible = true;
					SecondLabelVisible = true;
				}
			}

			// Example at 10 per page: page 5 of 100 gives "41-50/100"; the last page, 3 of 23
			// items, gives "21-23/23".
			var from = (pn - 1) * _pageSize + 1;
			var to = totPages == pn ? total : pn * _pageSize;

			TotalText = $"{from}-{to}/{total}";
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			// All buttons stay disabled while loading. Afterwards only the current page's button
			// stays disabled, so it cannot be pressed again.
			Buttons.Each(x => x.IsEnabled = false);
			await base.LoadData(mode).ConfigureAwait(false);
			UpdatePager(PageNumber, Total);

			var selected = Buttons.FirstOrDefault(x => x.Page == PageNumber);
			var others = Buttons.Where(x => x.Page != PageNumber).ToList();

			if (selected != null)
			{
				selected.IsEnabled = false;
			}

			others.Each(x => x.IsEnabled = true);
		}

		public int PageNumber
		{
			get => pageNumber;
			set => SetProperty(ref pageNumber, value);
		}

		public int Total
		{
			get => total;
			set => SetProperty(ref total, value);
		}

		protected override void BindModel()
		{
			// Passing `true` makes `WhenValueChanged` also emit the initial value, but the
			// `DataInitiated` filter drops that, so only later page changes trigger a refresh.
			this.WhenValueChanged(x => x.PageNumber, true)
				.Where(_ => DataInitiated)
				.MyObserveOnDispatcher()
				.Subscribe(async _ => { await DoRefresh(); });

			base.BindModel();
		}
		public string TotalText
		{
			get => totalText;
			set => SetProperty(ref totalText, value);
		}

		public bool FirstLabelVisible
		{
			get => firstLabelVisible;
			set => SetProperty(ref firstLabelVisible, value);
		}

		public bool SecondLabelVisible
		{
			get => secondLabelVisible;
			set => SetProperty(ref secondLabelVisible, value);
		}
	}

	public class PagerButton : ObservableObject
	{
		private int text;
		private int page;
		private bool isVisible;
		private bool isEnabled;
		private ICommand command;

		public PagerButton(IPageable pageable)
		{
			// Reads `Page` at tap time, so the button follows whatever page `UpdatePager` last
			// assigned to it.
			Command = new Command(() => { pageable.PageNumber = Page; });
		}

		public int Text
		{
			get => text;
			set => SetProperty(ref text, value);
		}

		public int Page
		{
			get => page;
			set => SetProperty(ref page, value);
		}

		public bool IsVisible
		{
			get => isVisible;
			set => SetProperty(ref isVisible, value);
		}

		public bool IsEnabled
		{
			get => isEnabled;
			set => SetProperty(ref isEnabled, value);
		}

		public ICommand Command
		{
			get => command;
			set => SetProperty(ref command, value);
		}
	}

	public abstract class PeriodListViewModelBase<T, TModel> : ListViewModelBase<T, TModel> where TModel : Model
	{
		protected DateTime maxDate;

		public DateTime MaxDate
		{
			get => maxDate;
			set => SetProperty(ref maxDate, value);
		}
		/// <summary>
		/// The constructor reads this once, so changing it later does not move the range. With -7
		/// the range runs from a week ago to today.
		/// </summary>
		public int DefaultListPeriod = -7;

		protected PeriodListViewModelBase() : base(true, false)
		{
			var todayDate = DateTime.Today;
			from = todayDate.AddDays(DefaultListPeriod);
			_prevFrom = from;
			to = DateTime.Today;
			_prevTo = to;

			var dt = DateTime.Now;
			MaxDate = dt.Date;
		}
		private DateTime _prevTo;
		private DateTime _prevFrom;
		protected DateTime from;

		public DateTime From
		{
			get => from;
			set => SetProperty(ref from, value);
		}

		/// <summary>
		/// Updating the previous value too makes the `From` notification reach `UpdateData` with
		/// nothing changed, so no refresh runs.
		/// </summary>
		protected void UpdateFrom(DateTime f)
		{
			_prevFrom = from = f;
			NotifyPropertyChanged(nameof(From));
		}

		protected DateTime to;

		public DateTime To
		{
			get => to;
			set => SetProperty(ref to, value);
		}

		protected override void BindModel()
		{
			// Range edits trigger a reload only while the page is visible and its data has been
			// initiated.
			this.MyWhenValueChanged(x => x.From, x => x.To)
				.Where(_ => IsVisible && DataInitiated)
				.MyObserveOnDispatcher()
				.Subscribe(_ => UpdateData());

			base.BindModel();
		}

		private async void UpdateData()
		{
			// The previous values remember the range last requested, so a notification that leaves
			// both dates unchanged does not reload.
			if (from == _prevFrom && to == _prevTo)
			{
				return;
			}

			// A reversed range is swapped. Example: From 10th and To 5th become From 5th and To
			// 10th. Both notifications re-enter through the subscription, find the stored range
			// unchanged, and stop.
			if (From > To)
			{
				_prevTo = from;
				_prevFrom = to;
				from = _prevFrom;
				to = _prevTo;

				NotifyPropertyChanged(nameof(From));
				NotifyPropertyChanged(nameof(To));
			}
			else
			{
				_prevTo = to;
				_prevFrom = from;
			}

			await DoRefresh().ConfigureAwait(false);
		}
	}
}
