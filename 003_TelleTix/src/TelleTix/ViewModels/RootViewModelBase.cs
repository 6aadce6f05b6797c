/*
 * Gives root view models a collection of tab descriptors and an offline flag. Each TabModel stores
 * a page type and an initializer. When that initializer runs on a created view model, it applies
 * an optional setup action and title, links the view model to the root and keeps it. The root
 * copies the app's internet connection state into WorkingOffline, starting from the current value
 * and updating on each change event.
 */
using System;
using App.Core.Model;
using App.Core.Mvvm;
using App.Utils;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;

namespace TelleTix.ViewModels
{
	public class TabModel
	{
		public Type Type { get; set; }
		public IViewModel ViewModel { get; set; }
		public Action<IViewModel, Xamarin.Forms.Page> Initializer { get; set; }

		public TabModel(RootViewModelBase root, Type t, Action<IViewModel, Xamarin.Forms.Page> initAction = null, string title = null)
		{
			Type = t;
			// ViewModel stays null until this initializer runs. A tab's title is set after
			// initAction, so it overrides any title set there; without one the view model keeps
			// its own. vm must be a ViewModelBase.
			Initializer = (vm, p) =>
				{
					initAction?.Invoke(vm, p);
					((ViewModelBase)vm).Title = title ?? ((ViewModelBase)vm).Title;
					// Only view models that are a DataViewModelBase get the root as Parent. Others
					// are still stored as ViewModel.
					if (vm is DataViewModelBase d) d.Parent = root;
					ViewModel = vm;
				};
		}
	}

	public abstract class RootViewModelBase : DataViewModelBase
	{
		public int SelectedPageIndex { get; set; }

		public ObservableCollectionFast<TabModel> Tabs { get; } = new();

		private bool workingOffline;
		public bool WorkingOffline
		{
			get => workingOffline;
			set => SetProperty(ref workingOffline, value, nameof(WorkingOffline));
		}

		private EventHandler<InternetConnectionStateChangedEventArgs> _onInternetConnectionStateChangedFn;

		protected RootViewModelBase()
		{
			// Seeded from the current state, so the flag is right before any change event arrives.
			WorkingOffline = AppEnvironment.WorkingOffline;
			PopOnInitException = false;

			// The wrapper gets a delegate that detaches it from InternetConnectionStateChanged.
			// The field holds the same wrapper instance that is attached on the next line.
			_onInternetConnectionStateChangedFn = WeakEventHandler.Wrap<InternetConnectionStateChangedEventArgs>(Instance_InternetConnectionStateChanged, h => AppEnvironment.InternetConnectionStateChanged -= h);
			AppEnvironment.InternetConnectionStateChanged += _onInternetConnectionStateChangedFn;
		}

		private void Instance_InternetConnectionStateChanged(object sender, InternetConnectionStateChangedEventArgs e)
		{
			// A disconnect event sets WorkingOffline to true, and a reconnect sets it to false.
			WorkingOffline = !e.IsConnected;
		}
	}
}
