/*
 * List page that shows its items as a flat or grouped list, or as a grid of tiles in a collection
 * view, with a search bar and an empty view around them. The choice follows the view model's
 * TilesEnabled and GroupingEnabled flags. Bindable properties with the same names call
 * UpdateContentView when they change, and it rebuilds only if the mode differs from the one last
 * built. A binding context change always forces a rebuild.
 */
using System.ComponentModel;
using App.Core;
using App.Pages;
using TelleTix.Converters;
using TelleTix.Core;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.Pages
{
	public class TilePage<TileT, ListT, GroupHeaderViewT> : ListPageBase<ListT, DataTemplate<Cells.CellForView<GroupHeaderViewT>>>
		where TileT : DataTemplate, new()
		where ListT : DataTemplate, new()
		where GroupHeaderViewT : View, new()
	{
		public static readonly DataTemplate TileTemplate = new TileT();

		public static readonly BindableProperty TilesEnabledProperty =
			BindableProperty.Create(
				"TilesEnabled",
				typeof(bool),
				typeof(TilePage<TileT, ListT, GroupHeaderViewT>),
				false,
				BindingMode.OneWay,
				null,
				ApplyTemplate);

		public static readonly BindableProperty GroupingEnabledProperty =
			BindableProperty.Create(
				"GroupingEnabled",
				typeof(bool),
				typeof(TilePage<TileT, ListT, GroupHeaderViewT>),
				false,
				BindingMode.OneWay,
				null,
				ApplyTemplate);

		protected readonly ContentView _content;

		private bool _currentTiles;
		private bool _currentGrouping;
		protected readonly View _search;

		public bool TilesEnabled
		{
			get => (bool)GetValue(TilesEnabledProperty);
			set => SetValue(TilesEnabledProperty, value);
		}

		public bool GroupingEnabled
		{
			get => (bool)GetValue(GroupingEnabledProperty);
			set => SetValue(GroupingEnabledProperty, value);
		}

		protected int PhoneTileRowCount { get; set; } = 2;
		protected int TileMargin { get; set; } = 6;

		public TilePage()
			: base(0)
		{
			// The page binds its own properties to the same-named view model properties, so their
			// change callbacks run when the view model flags change.
			this.SetBinding(TilesEnabledProperty, nameof(TilesEnabled));
			this.SetBinding(GroupingEnabledProperty, nameof(GroupingEnabled));
			_content = new ContentView { VerticalOptions = LayoutOptions.FillAndExpand };
			// The content area is hidden while IsListEmpty is true.
			_content.SetBinding(IsVisibleProperty, nameof(ListViewModelBase.IsListEmpty), converter: InstancedValueConverter<NotConverter>.Instance);

			_search = CreateSearchBar();

			layout.Children.Add(_search);
			layout.Children.Add(_content);
			layout.Children.Add(new EmptyView(250));
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			UpdateContentView(true);
		}

		void Bc_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "DataLoaded")
			{
				var vm = ViewModel;
				if (!(vm?.IsListEmpty ?? true))
				{
					vm.PropertyChanged -= Bc_PropertyChanged;
					UpdateContentView(true);
				}
			}
		}

		static void ApplyTemplate(BindableObject bindable, object oldValue, object newValue)
		{
			((bindable as TilePage<TileT, ListT, GroupHeaderViewT>))?.UpdateContentView();
		}

		protected ListViewModelBase ViewModel => BindingContext as ListViewModelBase;

		protected virtual void UpdateContentView(bool force = false)
		{
			// Nothing is built until the binding context is a ListViewModelBase; the flags are
			// read from the view model, not from the page properties.
			if (!(this.ViewModel is ListViewModelBase vm))
			{
				return;
			}

			var tiles = vm.TilesEnabled;
			var ge = vm.GroupingEnabled;

			// The rebuild is skipped only when content already exists and neither flag has
			// changed. For example, with grouping off, TilesEnabled going from false to true swaps
			// the flat list for the tile grid.
			if (!force && _content.Content != null && tiles == _currentTiles && ge == _currentGrouping)
			{
				return;
			}

			_currentTiles = tiles;
			_currentGrouping = ge;
			_content.Content = CreateView(vm.TilesEnabled, vm.GroupingEnabled);
		}

		protected virtual View CreateListImpl(ListViewCachingStrategy s, DataTemplate dt)
		{
			return CreateList(s, dt);
		}

		protected virtual View CreateGroupedListImpl(ListViewCachingStrategy s, DataTemplate dt, DataTemplate gdt)
		{
			return CreateGroupedList(s, dt, gdt);
		}

		View CreateView(bool tiles, bool ge)
		{
			if (ge)
			{
				// Both flags on gives a grouped tile grid, and grouping alone gives a grouped list
				// using Dts and GDts. Tiles alone gives a flat tile grid, and neither flag gives a
				// flat list.
				return tiles ? CreateGroupedTileLayout() : CreateGroupedListImpl(ListViewRecycle, Dts, GDts);
			}

			return tiles ? CreateTileLayout() : CreateListImpl(ListViewRecycle, Dts);
		}

		protected virtual CollectionView CreateCollectionView()
		{
			// Phones get PhoneTileRowCount columns, 2 by default, and other idioms get 4 columns
			// in the vertical grid.
			return new CollectionView
			{
				Margin = new Thickness(4, 0, 4, 4),
				VerticalOptions = LayoutOptions.FillAndExpand,
				SelectionMode = SelectionMode.None,
				ItemsUpdatingScrollMode = ItemsUpdatingScrollMode.KeepItemsInView,
				ItemTemplate = TileTemplate,
				ItemsLayout = new GridItemsLayout(Device.Idiom == TargetIdiom.Phone ? PhoneTileRowCount : 4, ItemsLayoutOrientation.Vertical),
			};
		}

		DataTemplate TileGroupHeaderTemplate
		{
			get
			{
				// A new template is made on each access, and the header's left padding is replaced
				// by TileMargin only when the header is a ContentView.
				return new DataTemplate(() =>
				{
					var host = new GroupHeaderViewT();
					if (host is ContentView cv)
					{
						var p = cv.Padding;
						cv.Padding = new Thickness(TileMargin, p.Top, p.Right, p.Bottom);
					}

					return host;
				});
			}
		}

		View CreateGroupedTileLayout()
		{
			var cv = CreateCollectionView();
			// Grouped tiles measure every item, and the grid is bound to the view model's Groups.
			cv.ItemSizingStrategy = ItemSizingStrategy.MeasureAllItems;
			cv.IsGrouped = true;
			cv.GroupHeaderTemplate = TileGroupHeaderTemplate;
			cv.SetBinding(ItemsView.ItemsSourceProperty, nameof(ListViewModelBase<object>.Groups));
			return cv;
		}

		View CreateTileLayout()
		{
			var lv = CreateCollectionView();
			// Flat tiles size every item from the first one, and the grid is bound to Items.
			lv.ItemSizingStrategy = ItemSizingStrategy.MeasureFirstItem;
			lv.SetBinding(ItemsView.ItemsSourceProperty, nameof(ListViewModelBase<object>.Items));
			return lv;
		}
	}
}
