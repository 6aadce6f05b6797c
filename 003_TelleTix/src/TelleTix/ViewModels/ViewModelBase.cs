using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// Root of the app's view models: the page title and icon, the toolbar and FAB menu items, the
	/// main action button, and a busy state that several running tasks can hold at once.
	/// </summary>
	public abstract class ViewModelBase : ViewModel
	{
		/// <summary>
		/// How long SetIsBusy's returned task waits, so a busy indicator does not just flicker.
		/// </summary>
		private const int MinBusyMilliseconds = 500;

		private static readonly object DefaultBusyToken = new object();
		private readonly HashSet<object> _busyTokens = new HashSet<object>();

		private string _title;
		private ImageSource _icon;
		private bool _enableTitleView = GuiHelper.Styling?.AlwaysUseTitleView ?? false;
		private bool _dataInitiated;
		private bool _loadingVisible;
		private bool _mainActionEnabled = true;
		private bool _mainActionVisible;
		private ImageSource _mainActionIcon;
		private Command _mainActionCommand;
		private readonly List<IDisposable> _subscriptions = new List<IDisposable>();
		private bool _showAllFabMenuItems;

		public static IUserDialog Dialogs => Resolver.Resolve<IUserDialog>();

		public string Title
		{
			get => _title;
			set => SetProperty(ref _title, value);
		}

		public ImageSource Icon
		{
			get => _icon;
			set => SetProperty(ref _icon, value);
		}

		public bool EnableTitleView
		{
			get => _enableTitleView;
			set => SetProperty(ref _enableTitleView, value);
		}

		private ImageSource _titleViewImage;
		private string _titleViewDetails;
		private ICommand _titleViewTapCommand;

		/// <summary>
		/// The title view's picture, second line and tap action (PageTitleView binds them).
		/// </summary>
		public ImageSource TitleViewImage
		{
			get => _titleViewImage;
			set => SetProperty(ref _titleViewImage, value);
		}

		public string TitleViewDetails
		{
			get => _titleViewDetails;
			set => SetProperty(ref _titleViewDetails, value);
		}

		public ICommand TitleViewTapCommand
		{
			get => _titleViewTapCommand;
			set => SetProperty(ref _titleViewTapCommand, value);
		}

		public ObservableCollection<ToolbarItem> ToolbarItems { get; } = new ObservableCollection<ToolbarItem>();

		public ObservableCollection<FabMenuItem> FabMenuItems { get; } = new ObservableCollection<FabMenuItem>();

		public bool FabMenuVisible => FabMenuItems.Count != 0;

		protected ViewModelBase()
		{
			FabMenuItems.CollectionChanged += (s, e) => NotifyPropertyChanged(nameof(FabMenuVisible));
		}

		public bool ShowAllFabMenuItems
		{
			get => _showAllFabMenuItems;
			set => SetProperty(ref _showAllFabMenuItems, value);
		}

		public bool DataInitiated
		{
			get => _dataInitiated;
			protected set => SetProperty(ref _dataInitiated, value);
		}

		public bool LoadingVisible
		{
			get => _loadingVisible;
			protected set => SetProperty(ref _loadingVisible, value);
		}

		public bool MainActionEnabled
		{
			get => _mainActionEnabled;
			set => SetProperty(ref _mainActionEnabled, value);
		}

		/// <summary>
		/// The main action button shows once it has a command, unless hidden here afterwards.
		/// </summary>
		public bool MainActionVisible
		{
			get => _mainActionVisible;
			set => SetProperty(ref _mainActionVisible, value);
		}

		public ImageSource MainActionIcon
		{
			get => _mainActionIcon;
			set => SetProperty(ref _mainActionIcon, value);
		}

		public Command MainActionCommand
		{
			get => _mainActionCommand;
			set
			{
				SetProperty(ref _mainActionCommand, value);
				MainActionVisible = value != null;
			}
		}

		/// <summary>
		/// Shows the floating main action button with image, running command; detail is the
		/// action's text, which the round button has no room to show.
		/// </summary>
		public void AddMainAction(string detail, ImageSource image, Command command)
		{
			MainActionIcon = image;
			MainActionCommand = command;
			MainActionEnabled = true;
		}

		/// <summary>
		/// Takes the main action button away until AddMainAction shows one again.
		/// </summary>
		public void HideMainAction()
		{
			MainActionCommand = null;
			MainActionIcon = null;
		}

		/// <summary>
		/// Toolbar items that go into the overflow menu rather than onto the bar.
		/// </summary>
		protected static ToolbarItemOrder GetSecondaryItemOrder()
		{
			return ToolbarItemOrder.Secondary;
		}

		public void AddToolbarItem(ToolbarItem item)
		{
			InsertToolbarItem(ToolbarItems.Count, item);
		}

		public ToolbarItem AddToolbarItem(string text, ImageSource icon, ICommand command)
		{
			return AddToolbarItem(ToolbarItems.Count, text, icon, command);
		}

		public ToolbarItem AddToolbarItem(int index, string text, ImageSource icon, ICommand command)
		{
			var item = new ToolbarItem { Text = text, IconImageSource = icon, Command = command };
			InsertToolbarItem(index, item);
			return item;
		}

		/// <summary>
		/// An item already on the toolbar is not added twice; an index past the end appends.
		/// </summary>
		public void InsertToolbarItem(int index, ToolbarItem item)
		{
			if (!ToolbarItems.Contains(item))
			{
				ToolbarItems.Insert(Math.Min(index, ToolbarItems.Count), item);
			}
		}

		public void RemoveToolbarItemIfAdded(ToolbarItem item)
		{
			ToolbarItems.Remove(item);
		}

		/// <summary>
		/// Keeps the subscriptions alive until the view model is detached from its page (callers
		/// may register from a worker thread while the page is detached).
		/// </summary>
		protected void RegisterSubscriptions(params IDisposable[] subscriptions)
		{
			lock (_subscriptions)
				_subscriptions.AddRange(subscriptions);
		}

		/// <summary>
		/// Whether the page of this view model is on screen, between its appearing and
		/// disappearing.
		/// </summary>
		public bool IsVisible { get; private set; }

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();
			IsVisible = true;
		}

		public override void OnViewDisappearing()
		{
			IsVisible = false;
			base.OnViewDisappearing();
		}

		public override void OnDetached()
		{
			base.OnDetached();
			lock (_subscriptions)
			{
				foreach (var subscription in _subscriptions)
				{
					subscription?.Dispose();
				}
				_subscriptions.Clear();
			}
		}

		public FabMenuItem AddFabMenuItem(string detail, ImageSource image, ICommand command)
		{
			var item = new FabMenuItem(detail, image, command);
			AddFabMenuItem(item);
			return item;
		}

		public void AddFabMenuItem(FabMenuItem item)
		{
			if (!FabMenuItems.Contains(item))
			{
				FabMenuItems.Add(item);
			}
		}

		public void RemoveFabMenuItem(FabMenuItem item)
		{
			FabMenuItems.Remove(item);
		}

		/// <summary>
		/// Marks the view model busy on behalf of the task (or of the caller when none is given)
		/// until UnsetIsBusy is called with the same task. The returned task ends after the
		/// shortest time a busy indicator should stay.
		/// </summary>
		protected Task SetIsBusy(Task task = null)
		{
			lock (_busyTokens)
			{
				_busyTokens.Add(task ?? DefaultBusyToken);
				IsBusy = true;
			}

			return Task.Delay(MinBusyMilliseconds);
		}

		protected void UnsetIsBusy(Task task = null)
		{
			lock (_busyTokens)
			{
				_busyTokens.Remove(task ?? DefaultBusyToken);
				IsBusy = _busyTokens.Count != 0;
			}
		}

		/// <summary>
		/// Whether obj stands for the same screen, so that navigation can drop a duplicate page.
		/// </summary>
		public virtual bool IsEqual(ViewModelBase obj)
		{
			return ReferenceEquals(this, obj);
		}
	}
}
