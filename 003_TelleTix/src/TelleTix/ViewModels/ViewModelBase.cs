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
		private string _icon;
		private bool _enableTitleView = GuiHelper.Styling?.AlwaysUseTitleView ?? false;
		private bool _dataInitiated;
		private bool _loadingVisible;
		private bool _mainActionEnabled = true;
		private bool _mainActionVisible;
		private ImageSource _mainActionIcon;
		private ICommand _mainActionCommand;
		private bool _showAllFabMenuItems;

		public static IUserDialog Dialogs => Resolver.Resolve<IUserDialog>();

		public string Title
		{
			get => _title;
			set => SetProperty(ref _title, value);
		}

		public string Icon
		{
			get => _icon;
			set => SetProperty(ref _icon, value);
		}

		public bool EnableTitleView
		{
			get => _enableTitleView;
			set => SetProperty(ref _enableTitleView, value);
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

		public ICommand MainActionCommand
		{
			get => _mainActionCommand;
			set
			{
				SetProperty(ref _mainActionCommand, value);
				MainActionVisible = value != null;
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
