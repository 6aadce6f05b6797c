using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using App.Core.Exceptions;
using App.Extensions;
using App.Utils;
using DynamicData;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core;
using TelleTix.Core.Extensions;
using TelleTix.Core.Logging;
using Resx;
using TelleTix.ViewModels;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// Represent a view model that is used to show data loaded by api
	/// </summary>
	public abstract class DataViewModelBase : ViewModelBase
	{
		public TopMenuItem TopToolbarLeftItem { get; set; }
		#region Data

		/// <summary>
		/// Indicates that data was loaded
		/// </summary>
		public bool DataLoaded
		{
			get => _dataLoaded;
			private set => SetProperty(ref _dataLoaded, value);
		}

		private bool _dataLoaded;
		

		/// <summary>
		/// Whether to show loading animation initially
		/// </summary>
		public bool LoadingVisible { get; private set; }

		/// <summary>
		/// Whether bottom menu items are visible
		/// </summary>
		public bool BottomMenuItemsVisible
		{
			get => _bottomMenuItemsVisible;
			set => SetProperty(ref _bottomMenuItemsVisible, value);
		}

		private bool _bottomMenuItemsVisible;

		public ObservableCollectionFast<BottomMenuItem> BottomMenuItems { get; } = new ObservableCollectionFast<BottomMenuItem>();

		/// <summary>
		/// The button floating at the page's bottom; a page shows it as it is set, after loading too.
		/// </summary>
		public ButtonField BottomFloatingField
		{
			get => _bottomFloatingField;
			protected set => SetProperty(ref _bottomFloatingField, value);
		}

		private ButtonField _bottomFloatingField;
		#endregion

		public ObservableCollection<TopMenuItem> TopToolbarItems { get; } = new ObservableCollection<TopMenuItem>();

		public DataViewModelBase Parent { get; set; }
		
		/// <summary>
		/// Whether to preload data on initialize
		/// </summary>
		protected bool AllowBackgroundPreload { get; set; } = true;

		/// <summary>
		/// Whether to show client cached values until loading status or api request finished
		/// </summary>
		protected bool UseCached { get; set; }
	
		/// <summary>
		/// Whether to pop page in case of exception in init api request
		/// </summary>
		protected bool PopOnInitException { get; set; } = true;

		private Task _preload;//preload cached values

		private bool _isDataLoading;
		private DateTime _dataLoadTime = DateTime.MinValue;
		protected int UpdateType;
		
		private bool _handled;
		
		protected DataViewModelBase()
		{
			// Busy from construction until the first load has finished.
			IsBusy = true;
			
			BottomMenuItems.CollectionChanged += ( s, e ) =>
			{
				BottomMenuItemsVisible = BottomMenuItems.Count != 0;
			};
		}


		public override Task Initialize()
		{
			// Background preload starts only when cached values are used; otherwise a finished
			// task stands in so later awaits do not block.
			_preload = UseCached && AllowBackgroundPreload ? Task.Run( Preload ) : Task.CompletedTask;

			return base.Initialize();
		}

		public override async void OnViewAppearing()
		{
			base.OnViewAppearing();

			// Async void, so exceptions not handled inside Init are not seen by the caller.
			await Init().ConfigureAwait( false );
		}

		/// <summary>
		/// True only after a load and when the update time for this screen's type, or the global
		/// type -1, is newer than the last load.
		/// </summary>
		protected bool ShouldRefresh()
		{
			if ( !DataLoaded || UpdateType == 0 )
				return false;

			return UpdateTimes.GetTime( UpdateType ) > _dataLoadTime ||
			       UpdateTimes.GetTime( -1 ) > _dataLoadTime;
		}

		private async Task Preload()
		{
			await DoInitImpl( ApiRequestMode.CacheOnly ).ConfigureAwait( false );
		}
		

		private async Task Init()
		{
			// Guards against loading twice when the view appears again or while a load is running.
			if ( _isDataLoading || DataLoaded )
				return;

			_isDataLoading = true;

			try
			{
				SetIsBusy();

				// Cached values are awaited first; without background preload the preload runs
				// here in sequence.
				if ( UseCached )
					await ( AllowBackgroundPreload ? _preload : Preload() );

				// The spinner shows only when no cached data could be shown.
				if ( !DataInitiated )//no cached or preload values initiated
					LoadingVisible = true;

				await DoInitImpl( ApiRequestMode.Default );
			}
			finally
			{
				// These flags are set even when loading failed, so Init does not run again on
				// later appearances.
				_isDataLoading = false;

				LoadingVisible = false;

				DataLoaded = true;

				DataInitiated = true;

				UnsetIsBusy();
			}
		}


		protected virtual Task LoadData(ApiRequestMode mode)
		{
			return Task.CompletedTask;
		}

		public async Task DoRefresh()
		{
			if (!DataLoaded)//do not try to refresh when not loaded yet
				return;

			// Started before the try so the busy indicator can be tied to this task.
			var t = LoadData( ApiRequestMode.Refresh );

			try
			{
				var delay = SetIsBusy( t );

				await t;


				_dataLoadTime = DateTime.Now;

				await delay;
			}
			catch (ApiCallException e)
			{
				// Refresh errors are only shown; the page is never removed here.
				await e.Handle().ConfigureAwait( false );
			}
			finally
			{
				UnsetIsBusy( t );
			}
		}


		protected virtual void OnDataLoaded( ApiRequestMode mode)
		{
		}

		private async Task DoInitImpl( ApiRequestMode mode )
		{
			try
			{
				try
				{
					await LoadData( mode );

					// A cache-only load reads cached data, so it does not move the last update time.
					if (mode == ApiRequestMode.Default || mode == ApiRequestMode.Refresh )
						_dataLoadTime = DateTime.Now;//set last update time

					OnDataLoaded( mode );

					DataInitiated = true;
				}
				catch ( AggregateException ex ) when ( ex.InnerExceptions.Single() is ApiCallException ace )
				{
					// Cache-only load failures are ignored silently; the default load reports errors.
					if ( mode == ApiRequestMode.CacheOnly )
						return;

					await HandleInitException( ace ).ConfigureAwait( false );
				}
				catch ( ApiCallException ex )
				{
					if ( mode == ApiRequestMode.CacheOnly )
						return;

					await HandleInitException( ex ).ConfigureAwait( false );
				}
			}
			catch ( ViewModelInitException ) when ( mode == ApiRequestMode.CacheOnly )
			{
				// Nothing cached yet: the default load follows.
			}
			catch ( ViewModelInitException e )
			{
				// The screen has nothing to work with: the user is told why and it closes.
				await Dialogs.Alert( e.Message ).ConfigureAwait( true );
				if ( Navigation.Current == this )
					await Navigation.RemoveAsync( this ).ConfigureAwait( false );
			}
			finally
			{
			}
		}

		private async Task HandleInitException( ApiCallException ex )
		{
			// Child view models pass errors to their parent so only one handler reacts.
			if ( Parent != null )
			{
				await Parent.HandleInitException( ex ).ConfigureAwait( false );
				return;
			}
			
			// Only the first init error is handled for the life of this instance.
			if (_handled)
				return;

			_handled = true;

			// The page is popped only when no cached data has been shown, so cached content is
			// kept on screen.
			var pop = PopOnInitException && ( !UseCached || !DataInitiated );

			await ex.Handle().ConfigureAwait( pop );

			// Removed only if this page is still on top, so another page is not removed by
			// mistake.
			if ( pop && Navigation.Current == this )
				await Navigation.RemoveAsync( this ).ConfigureAwait( false );
		}

		protected void RemoveToolbarItemIfAdded( ToolbarItem t )
		{
			if ( t == null )
				return;

			try
			{
				ToolbarItems.Remove( t );
			}
			catch ( System.Exception e)
			{
				Logger.Exception(this, e);
			}
		}

		/// <summary>
		/// Adding is skipped when present, so the item appears at most once.
		/// </summary>
		protected void UpdateToolbarItemVisibility(ToolbarItem item, bool visible)
		{
			if ( visible )
			{
				if ( !ToolbarItems.Contains( item ) )
					ToolbarItems.Add( item );
			}
			else
				RemoveToolbarItemIfAdded( item );
		}
	}
}
