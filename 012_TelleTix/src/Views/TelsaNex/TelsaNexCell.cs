/*
 * Builds a history row: a column with two stacked cached images, a middle column with a title and
 * a status-marked detail line, and a date on the right. Both images take their cache duration from
 * ImageCacheDuration, one showing ImagePath and the other ToImagePath. The finished grid is handed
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
    public class TelsaNexCell : NavigatableListItemCell
    {
        public TelsaNexCell()
        {
            // Each image is half this size tall and this size wide; for a size of 40 that is two
            // 20×40 images, stacked 45 tall with the 5 passed to SetSpacing.
            var imageSize = Styling.ListItemImageSize;

            var titleImage = new MyCachedImage { HeightRequest = imageSize / 2, WidthRequest = imageSize };
            titleImage.SetBinding(FFImageLoading.Forms.CachedImage.CacheDurationProperty, nameof(TransferHistoryItem.ImageCacheDuration));
            titleImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, nameof(TransferHistoryItem.ImagePath));

            var toImage = new MyCachedImage { HeightRequest = imageSize / 2, WidthRequest = imageSize };
            toImage.SetBinding(FFImageLoading.Forms.CachedImage.CacheDurationProperty, nameof(TransferHistoryItem.ImageCacheDuration));
            toImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, nameof(TransferHistoryItem.ToImagePath));

			var stack = new VerticalStack(titleImage, toImage) { Margin = ListImageMargin };
			stack.SetSpacing(5);

			var name = new TelleTixListItemTitleLabel();

			var detail = new TelleTixListItemDetailLabel();
            // NotEmptyConverter hides the detail label when FormattedDetails is empty, leaving
            // only the status image in that line.
            detail.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, nameof(TelsaNexHistoryRow.FormattedDetails), converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			var innerStack = new HorizontalStack(new StatusImage(Styling.ListItemDetailFontSize, new Xamarin.Forms.Thickness(0, 2, 5, 0)), detail);

			var innerStack2 = new VerticalStack(name, innerStack) { VerticalOptions = Xamarin.Forms.LayoutOptions.Center };

			var date = new TelleTixListItemDateLabel();

			// Columns are Auto, Star, Auto: the images and the date size to their content and the
			// text column takes what is left.
			var grid = new Xamarin.Forms.Grid { ColumnSpacing = 0, RowSpacing = 0, Padding = GridPadding, BackgroundColor = Colors.UnevenListItemRowBackground };
			grid.RowDefinitions.Add(new Xamarin.Forms.RowDefinition { Height = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Auto) });
            // A second row only one unit high, so the layout is effectively the first row alone.
            grid.RowDefinitions.Add(new Xamarin.Forms.RowDefinition { Height = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Absolute) });
			grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Auto) });
			grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new Xamarin.Forms.ColumnDefinition { Width = new Xamarin.Forms.GridLength(1, Xamarin.Forms.GridUnitType.Auto) });
			grid.Add(stack, 0, 0);
			grid.Add(innerStack2, 1, 0);
			grid.Add(date, 2, 0);
			// The image stack spans both rows, so its height is not bound to the first row alone.
			Xamarin.Forms.Grid.SetRowSpan(stack, 2);

			SetView(grid);
		}
	}
}
