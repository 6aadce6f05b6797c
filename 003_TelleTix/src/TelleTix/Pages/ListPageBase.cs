using global::App.Core.Controls;
using TelleTix.Converters;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Pages
{
	/// <summary>
	/// Page over a ListViewModelBase: a vertical layout the subclass fills (search bar, list,
	/// pager, empty view …), and the helpers that build those parts bound to the view model.
	/// </summary>
	public abstract class ListPageBase : PageBase
	{
		protected readonly VerticalStack layout;

		protected ListPageBase(double bottomMargin)
		{
			layout = new VerticalStack
			{
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			SetContent(layout, bottomMargin);
		}

		/// <summary>
		/// A list of the view model's Items. Pull to refresh runs SwipeToRefreshCommand while the
		/// view model allows it, and a tapped row is unselected at once.
		/// </summary>
		public static ListView CreateList(ListViewCachingStrategy strategy, DataTemplate template)
		{
			var list = CreateListView(strategy, template);
			list.SetBinding(ListView.ItemsSourceProperty, nameof(ListViewModelBase<object>.Items));
			return list;
		}

		/// <summary>
		/// A list of the view model's Groups, each headed by the group template when one is given.
		/// </summary>
		public static ListView CreateGroupedList(ListViewCachingStrategy strategy, DataTemplate template, DataTemplate groupTemplate)
		{
			var list = CreateListView(strategy, template);
			list.IsGroupingEnabled = true;
			if (groupTemplate != null)
			{
				list.GroupHeaderTemplate = groupTemplate;
			}

			list.SetBinding(ListView.ItemsSourceProperty, nameof(ListViewModelBase<object>.Groups));
			return list;
		}

		private static ListView CreateListView(ListViewCachingStrategy strategy, DataTemplate template)
		{
			var list = new ListView(strategy)
			{
				ItemTemplate = template,
				HasUnevenRows = true,
				SeparatorVisibility = SeparatorVisibility.None,
				VerticalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = Color.Transparent
			};
			list.SetBinding(ListView.IsPullToRefreshEnabledProperty, nameof(ListViewModelBase<object>.IsPullToRefreshEnabled));
			list.SetBinding(ListView.RefreshCommandProperty, nameof(ListViewModelBase<object>.SwipeToRefreshCommand));
			list.SetBinding(ListView.IsRefreshingProperty, nameof(ListViewModelBase<object>.IsRefreshing));
			list.SetBinding(IsVisibleProperty, nameof(ListViewModelBase.IsListEmpty), converter: InstancedValueConverter<NotConverter>.Instance);
			list.ItemSelected += (s, e) => ((ListView)s).SelectedItem = null;
			return list;
		}

		/// <summary>
		/// A one-unit line across the page, in the theme's separator colour unless one is given.
		/// </summary>
		public static View CreateSeparator(Color? color = null)
		{
			return new BoxView
			{
				HeightRequest = 1,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Color = color ?? GuiHelper.Colors.ListItemSeparatorColor
			};
		}

		/// <summary>
		/// The search bar of a list: its text is the view model's SearchValue, each change runs
		/// SearchCommand, and it shows only while SearchVisible.
		/// </summary>
		public static View CreateSearchBar()
		{
			var search = new SearchBar
			{
				FontFamily = GuiHelper.Styling.FormInputFontFamily,
				FontSize = GuiHelper.Styling.FormInputTextSize,
				TextColor = GuiHelper.Colors.InputTextColor,
				PlaceholderColor = GuiHelper.Colors.PlaceholderColor,
				BackgroundColor = Color.Transparent
			};
			search.SetBinding(SearchBar.TextProperty, nameof(ListViewModelBase.SearchValue), BindingMode.TwoWay);
			search.SetBinding(SearchBar.PlaceholderProperty, nameof(ListViewModelBase.SearchPlaceholder));
			search.SetBinding(SearchBar.SearchCommandProperty, nameof(ListViewModelBase.SearchCommand));
			search.SetBinding(IsVisibleProperty, nameof(ListViewModelBase.SearchVisible));
			search.TextChanged += (s, e) =>
			{
				var command = ((SearchBar)s).SearchCommand;
				if (command?.CanExecute(e.NewTextValue) == true)
				{
					command.Execute(e.NewTextValue);
				}
			};
			return search;
		}

		protected static View CreatePager()
		{
			return new Pager();
		}
	}

	/// <summary>
	/// A list page whose rows use the template T.
	/// </summary>
	public abstract class ListPageBase<T> : ListPageBase where T : DataTemplate, new()
	{
		protected static readonly T Dts = new T();

		protected ListPageBase(double bottomMargin) : base(bottomMargin)
		{
		}
	}

	/// <summary>
	/// A list page whose rows use the template T and whose group headers use G.
	/// </summary>
	public abstract class ListPageBase<T, G> : ListPageBase<T> where T : DataTemplate, new() where G : DataTemplate, new()
	{
		protected static readonly G GDts = new G();

		protected ListPageBase(double bottomMargin) : base(bottomMargin)
		{
		}
	}
}
