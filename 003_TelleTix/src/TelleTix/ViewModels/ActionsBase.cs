/*
 * Base for list screens that show a fixed set of items, grouped by each item's Group text. Items
 * are put into InitialItems and copied into SourceItems on load, and SourceItems feeds both the
 * flat and the grouped views. Grouping turns on when it is forced or when more than one group
 * exists. When settings are given, a toolbar item switches between tile and list views and saves
 * the choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Settings;
using App.Extensions;
using DynamicData;
using Newtonsoft.Json;
using TelleTix.Core;
using TelleTix.Extensions;
using TelleTix.ViewModels;
using TelleTix.Views;
using Xamarin.Forms;
using Observable = System.Reactive.Linq.Observable;

namespace TelleTix.ViewModels
{
	public abstract class ActionsBase : ListViewModelBase<DetailsListItemBase>
	{
		public readonly List<DetailsListItemBase> InitialItems = new List<DetailsListItemBase>();

		protected SourceList<DetailsListItemBase> SourceItems { get; } = new SourceList<DetailsListItemBase>();

		private bool _forceGrouping;
		private readonly ICommonClientSettings _sett;
		
		protected ActionsBase( string title = null ) : base(false, false)
		{
			IsPullToRefreshEnabled = false;

			Title = title ?? " ";

			// For example, items in groups "A" and "B" give GroupsCount 2, so grouping is on even
			// without ForceGrouping.
			this.MyWhenValueChanged( x => x.ForceGrouping, x => x.GroupsCount )
				.Select( x => x.Item1 || x.Item2 > 1 )
				.MyBindTo( this, x => x.GroupingEnabled );

			SetSourceItems(SourceItems.Connect());

			// Items with a null Group fall into the group keyed by an empty string, which is also
			// that group's title.
			SetSourceGroups( SourceItems.Connect().GroupOn( arg => arg.Group ?? "" ).Transform( g => new Group(g.List.Connect().Cast( x => (ListItemBase) x ).AsObservableList())
			{
				Title = g.GroupKey,
				ShortGroupName = g.GroupKey
			}) );
		}

		/// <summary>
		/// Calls the title constructor first, so the blank title and the item pipelines are set up.
		/// _sett must be non-null here, as it is read at once and again in OnTilesToggled.
		/// </summary>
		protected ActionsBase( ICommonClientSettings sett ) : this()
		{
			_sett = sett;
			TilesEnabled = _sett.UseTiles;

			var toggleGroupToolbarItem = new ToolbarItem
			{
				Command = new Command( () =>
				{
					TilesEnabled = !TilesEnabled;
					OnTilesToggled();
				} )
			};

			ToolbarItems.Insert( 0, toggleGroupToolbarItem );

			this.MyWhenAnyPropertyChanged( nameof( TilesEnabled ) )
				.Subscribe( x =>
				{
					// The label and icon name the view the item switches to, not the current one.
					toggleGroupToolbarItem.Text = !x.TilesEnabled ? Resx.SR.List_TileView : Resx.SR.List_ListView;

					toggleGroupToolbarItem.IconImageSource =
						(FileImageSource) ( !x.TilesEnabled ? "assets/all/toolbar/toolbar_list_tileview.png" : "assets/all/toolbar/toolbar_list_detailview.png" );

				} );
		}

		protected override Task LoadData( ApiRequestMode mode )
		{
			SourceItems.AddRange( InitialItems );

			return Task.CompletedTask;
		}

		protected virtual void OnTilesToggled()
		{
			_sett.UseTiles = TilesEnabled;
		}

		public bool ForceGrouping
		{
			get => _forceGrouping;
			set => SetProperty( ref _forceGrouping, value );
		}
	}
}
