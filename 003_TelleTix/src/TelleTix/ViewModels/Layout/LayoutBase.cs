/*
 * Base view model for layout shells. It holds a menu, a collapsed flag, a badge count and an
 * offline flag that follows connection changes from AppEnvironment. Subclasses call Navigate to
 * raise OnNavigate and then push a page. Dispose must be called to unsubscribe from the connection
 * event.
 */
using App.Core.Model;
using Resx;
using App.Utils;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;

namespace TelleTix.ViewModels.Layout
{
	public abstract class LayoutBase : ViewModel, IDisposable
	{
		#region Fields

		private bool _offlineMode;
		private bool _isCollapsed;
		private int _badgeCount;
		/// <summary>
		/// Kept in a field so Dispose removes the same wrapped handler instance the constructor
		/// subscribed.
		/// </summary>
		private readonly EventHandler<InternetConnectionStateChangedEventArgs> _onInternetConnectionStateChangedFn;

		#endregion

		protected LayoutBase()
		{
			// Seeded from the current state, because the event only reports later changes.
			OfflineMode = AppEnvironment.WorkingOffline;
			_onInternetConnectionStateChangedFn = WeakEventHandler.Wrap<InternetConnectionStateChangedEventArgs>(InternetConnectionStateChanged, h => AppEnvironment.InternetConnectionStateChanged -= h);
			AppEnvironment.InternetConnectionStateChanged += _onInternetConnectionStateChangedFn;
        }

		#region public

		public ReadOnlyObservableCollection<MenuItem> Menu { get; protected set; }

		public bool OfflineMode
		{
			get { return _offlineMode; }
			set { SetProperty(ref _offlineMode, value); }
		}

		public bool IsCollapsed
		{
			get { return _isCollapsed; }
			set { SetProperty(ref _isCollapsed, value); }
		}

		public event EventHandler<EventArgs> OnNavigate;

		public int BadgeCount
		{
			get { return _badgeCount; }
			set { SetProperty(ref _badgeCount, value); }
		}

		#endregion

		#region Event Handlers

		private void InternetConnectionStateChanged(object sender, InternetConnectionStateChangedEventArgs e)
		{
			OfflineMode = !e.IsConnected;
		}

		#endregion

		public virtual void Dispose()
		{
			AppEnvironment.InternetConnectionStateChanged -= _onInternetConnectionStateChangedFn;
		}

		#region protected

		protected void CallOnNavigate()
		{
			// Passes null rather than EventArgs.Empty, so handlers must not read the arguments.
			OnNavigate?.Invoke(this, null);
		}

		protected async Task Navigate<T>(Action<T, Xamarin.Forms.Page> init = null) where T: ViewModel
		{
			// Raised before the active-page check, so listeners are told even when no page gets
			// pushed.
			CallOnNavigate();

			// If already active, don't proceed
			if (Navigation.Current is T)
				return;

			await Task.Delay(250);

			if (init == null)
			{
				await Navigation.PushAsync<T>();
			}
			else
			{
				await Navigation.PushAsync<T>(init);
			}
		}

		#endregion
	}
}
