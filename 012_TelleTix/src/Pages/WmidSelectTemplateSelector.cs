using App.Core.Controls;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using Xamarin.Forms;

namespace TelleTix.Pages
{
	/// <summary>
	/// Rows of the WMID choice at registration: the account's picture, its WMID and, under it, the
	/// account's description.
	/// </summary>
	public class WmidSelectTemplateSelector : TemplateSelector<WmidSelectCell>
	{
	}

	public class WmidSelectCell : NavigatableListItemCell
	{
		public WmidSelectCell()
		{
			var size = GuiHelper.Styling.ListItemImageSize;
			var image = new ListItemCachedImage(size, ListImageMargin) { VerticalOptions = LayoutOptions.Start };
			var title = new Views.TelleTixListItemTitleLabel { FontFamily = TelleTixFonts.FontFamilyBold };
			var description = new Views.TelleTixListItemDetailLabel();
			description.SetBinding(Label.FormattedTextProperty, "WmidDescriptionFormatted");
			description.SetBinding(VisualElement.IsVisibleProperty, "WmidDescriptionFormatted",
				converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			var grid = new Grid
			{
				ColumnSpacing = 0,
				RowSpacing = 0,
				Padding = GridPadding,
				BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground
			};
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			grid.Add(image, 0, 0);
			grid.Add(new VerticalStack(title, description) { VerticalOptions = LayoutOptions.Center }, 1, 0);
			SetView(grid);
		}
	}
}
