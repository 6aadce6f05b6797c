/*
 * Builds a three-column list row for market index items. The left column holds a fixed-size cached
 * image in an action frame bound to ImagePath. The middle column holds a nested grid with the
 * title above the details, and the right column holds the date. The details row takes its height
 * from FormattedDetails, so the row's layout depends on whether detail text is present.
 */
using FFImageLoading.Forms;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Views.Market
{
	public class MarketIndexCell : NavigatableListItemCell
	{
		/// <summary>
		/// imageSize sets both the cached image and its frame, so callers control the thumbnail
		/// size.
		/// </summary>
		public MarketIndexCell(double imageSize)
		{
            var myCachedImage = new ListItemCachedImage(imageSize, new Thickness(0))
            {
                Aspect = Aspect.AspectFill
            };
            // The frame receives the image together with the "ImagePath" binding path.
            var imageFrame = new ActionImageFrame(imageSize, myCachedImage, "ImagePath")
            {
                Margin = ListImageMargin
            };

            // The title is aligned to the bottom of its row and is limited to two lines.
            var titleLabel = new TelleTixListItemTitleLabel
            {
                VerticalOptions = LayoutOptions.End,
                MaxLines = 2
            };

            // Word wrap lets the details span several lines, unlike the truncated labels
            // elsewhere.
            var detailsLabel = new ActionListItemDetailsLabel
            {
                LineBreakMode = LineBreakMode.WordWrap,
                FontSize = GuiHelper.Styling.ListItemDetailFontSize,
                FontFamily = Styling.FontFamily,
                TextColor = Colors.ListItemDetailTextColor,
            };

            var dateLabel = new ListItemDateLabel
            {
                FontFamily = TelleTixFonts.FontFamily
            };

            // Put the detail and title into a grid together. (Split on to firstr and second row)
            var detailsGrid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 0, 5, 0)
            };
            // The title row sizes to its content.
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            var rowDefinition = new RowDefinition();
            // The details row height comes from FormattedDetails through
            // NotEmptyToGridLengthConverter, so that row's size follows whether there is detail
            // text.
            rowDefinition.SetBinding(RowDefinition.HeightProperty, "FormattedDetails", BindingMode.Default, InstancedValueConverter<Converters.NotEmptyToGridLengthConverter>.Instance);
            detailsGrid.RowDefinitions.Add(rowDefinition);

            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            detailsGrid.Add(titleLabel, 0, 0);
            detailsGrid.Add(detailsLabel, 0, 1);


            // The outer grid that contains the image, the detail grid and the date.
            var grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Padding = TelleTixSizes.GridPadding,
                BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground,
            };

            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            // Auto, star, auto: the middle column gets whatever width the image and the date leave
            // over.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            grid.Add(imageFrame, 0, 0);
            grid.Add(detailsGrid, 1, 0);
            grid.Add(dateLabel, 2, 0);


            // The finished outer grid becomes the cell's view.
            SetView(grid);
		}
	}
}
