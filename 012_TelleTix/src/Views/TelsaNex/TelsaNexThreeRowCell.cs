/*
 * Builds a three-line history row: on the left two stacked cached images with a status icon laid
 * over their top-right corner, on the right a bold title, a detail line and a date, one per row.
 * The images bind ImagePath and ToImagePath and share ImageCacheDuration. The outer grid is handed
 * to the base cell through SetView.
 */
using App.Core.Controls;
using Resx;
using Xamarin.Forms;
using TransferHistoryItem = TelleTix.ViewModels.TelsaNex.ListItem;
using TelsaNexHistoryRow = TelleTix.ViewModels.TelsaNex.ListItem;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;

namespace TelleTix.Views.TelsaNex
{
    public class TelsaNexThreeRowCell : NavigatableListItemCell
    {
        public TelsaNexThreeRowCell()
        {
            var imageSize = Styling.ListItemImageSize;

            // Each image is half as tall as it is wide; for a size of 40 that is 20×40, so the
            // pair is 45 tall with the 5 passed to SetSpacing below.
            var titleImage = new MyCachedImage { HeightRequest = imageSize / 2, WidthRequest = imageSize };
            titleImage.SetBinding(FFImageLoading.Forms.CachedImage.CacheDurationProperty, nameof(TransferHistoryItem.ImageCacheDuration));
            titleImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, nameof(TransferHistoryItem.ImagePath));

            var toImage = new MyCachedImage { HeightRequest = imageSize / 2, WidthRequest = imageSize };
            toImage.SetBinding(FFImageLoading.Forms.CachedImage.CacheDurationProperty, nameof(TransferHistoryItem.ImageCacheDuration));
            toImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, nameof(TransferHistoryItem.ToImagePath));

			var row1Stack = new VerticalStack(titleImage, toImage) { Margin = ListImageMargin };
			row1Stack.SetSpacing(5);

            // Unlike the plain title label, this one is forced to the bold font family.
            var middleLabel = new TelleTixListItemTitleLabel { FontFamily = TelleTixFonts.FontFamilyBold };

			// The detail line has no visibility binding here, so its row is always laid out even
			// when empty.
			var row2Label = new TelleTixListItemDetailLabel { VerticalOptions = Xamarin.Forms.LayoutOptions.Center };

			// The icon is 0.4 of the image size, so a size of 40 gives 16; End and Start pin it to
			// the top-right of its cell.
			var statusIcon = new StatusImage(Styling.ListItemImageSize * 0.4, 0) { HorizontalOptions = Xamarin.Forms.LayoutOptions.End, VerticalOptions = Xamarin.Forms.LayoutOptions.Start };

            var date = new TelleTixListItemDateLabel { VerticalOptions = Xamarin.Forms.LayoutOptions.Center };

            var row1Grid = new Xamarin.Forms.Grid { ColumnSpacing = 0, RowSpacing = 0, Margin = ListImageMargin };
            row1Grid.RowDefinitions.Add(new Xamarin.Forms.RowDefinition { Height = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Star) });
            row1Grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Star) });
			row1Grid.Add(row1Stack, 0, 0);
			// Both the image stack and the icon are placed in the single cell of row1Grid, so the
			// icon is drawn over the images instead of beside them.
			row1Grid.Add(statusIcon, 0, 0);

			// Three Auto rows for title, detail and date; column 0 sizes to the images and column
			// 1 takes the remaining width.
			var grid = new Xamarin.Forms.Grid { ColumnSpacing = 0, RowSpacing = 0, Padding = GridNoVerticalPadding, BackgroundColor = Colors.UnevenListItemRowBackground };
            grid.RowDefinitions.Add(new Xamarin.Forms.RowDefinition { Height = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Auto) });
			grid.RowDefinitions.Add(new Xamarin.Forms.RowDefinition { Height = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Auto) });
			grid.RowDefinitions.Add(new Xamarin.Forms.RowDefinition { Height = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Auto) });
			grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Auto) });
			grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Star) });
			grid.Add(row1Grid, 0, 0);
			grid.Add(middleLabel, 1, 0);
			grid.Add(row2Label, 1, 1);
			grid.Add(date, 1, 2);
			// Spanning all three rows keeps the image block beside the whole text stack, so the
			// row's height is the larger of the images and the three text lines.
			Xamarin.Forms.Grid.SetRowSpan(row1Grid, 3);

			SetView(grid);
		}
	}
}
