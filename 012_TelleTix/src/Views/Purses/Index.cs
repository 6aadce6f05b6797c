using TelleTix.Cells;
using TelleTix.Converters;
using TelleTix.Core.Ioc;
using TelleTix.Core.Settings;
using TelleTix.Pages;
using Xamarin.Forms;
using static TelleTix.GuiHelper;

namespace TelleTix.Views.Purses
{
	/// <summary>
	/// The purses home: purse cards under a header per currency (cards and services last), or
	/// flat while grouping is off; in the list view mode the rows are plain avatar rows.
	/// </summary>
	public class Index : ListPage<IndexTemplateSelector, DataTemplate<PurseGroupHeaderCell>>
	{
	}

	/// <summary>
	/// Rows as purse cards, or as two-row avatar rows when Settings > Interface picks the list.
	/// </summary>
	public class IndexTemplateSelector : DataTemplateSelector
	{
		static readonly DataTemplate Card = new DataTemplate(typeof(PurseListItemCell));
		static readonly DataTemplate Row = new DataTemplate(typeof(TelleTixAvatarTwoRowCell));

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			return Resolver.Resolve<QuaritroClientSettings>()?.PurseListViewMode == PurseListViewMode.List ? Row : Card;
		}
	}

	/// <summary>
	/// A group's header: open or closed, its title with the total, the count and the WMZ
	/// estimate; a tap opens or closes the group.
	/// </summary>
	public class PurseGroupHeaderCell : ViewCell
	{
		public PurseGroupHeaderCell()
		{
			var open = new Image { VerticalOptions = LayoutOptions.Center, WidthRequest = 20, HeightRequest = 20, Margin = new Thickness(0, 0, 10, 0) };
			open.Source = ImageHelper.Icons.Groups.Right;
			open.Triggers.Add(new DataTrigger(typeof(Image))
			{
				Binding = new Binding("Open"),
				Value = true,
				Setters = { new Setter { Property = Image.SourceProperty, Value = (ImageSource)ImageHelper.Icons.Groups.Down } }
			});

			var title = new Label { FontSize = Styling.ListItemTitleFontSize, TextColor = Colors.GroupHeaderFontColor, LineBreakMode = LineBreakMode.TailTruncation };
			title.SetBinding(Label.FormattedTextProperty, "FormattedTitle");

			var detail = new Label { FontSize = Styling.ListItemDetailFontSize, TextColor = Colors.GroupHeaderFontColor };
			detail.SetBinding(Label.TextProperty, "Detail");
			detail.SetBinding(VisualElement.IsVisibleProperty, "Detail", converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			var wmz = new Label { FontSize = Styling.ListItemDetailFontSize, TextColor = Colors.GroupHeaderFontColor, HorizontalOptions = LayoutOptions.EndAndExpand };
			wmz.SetBinding(Label.TextProperty, "WmzText");
			wmz.SetBinding(VisualElement.IsVisibleProperty, "WmzText", converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			var grid = new Grid
			{
				ColumnSpacing = 0,
				RowSpacing = 0,
				Padding = new Thickness(20, 10, 10, 10),
				BackgroundColor = Colors.EvenListItemRowBackground,
			};
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			grid.Add(open, 0, 0);
			grid.Add(new StackLayout { Spacing = 0, Children = { title, detail } }, 1, 0);
			grid.Add(wmz, 2, 0);
			grid.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");

			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, "ToggleCommand");
			grid.GestureRecognizers.Add(tap);

			View = grid;
		}
	}
}
