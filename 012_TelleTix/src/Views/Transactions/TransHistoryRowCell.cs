/*
 * List row for one transaction history entry. A picture with a small status icon laid over its
 * top-right corner spans four auto-height rows of text to its right: bold title, details,
 * remaining amount and date. The remains line shows formatted text and is hidden when RemainsText
 * is empty.
 */
using static TelleTix.GuiHelper;
using Xamarin.Forms;
using TelleTix.Cells;
using TelleTix.Converters;
using TelleTix.Controls;
using Grid = Xamarin.Forms.Grid;

namespace TelleTix.Views.Transactions
{
    // Row of operation list .
    public class TransHistoryRowCell : NavigatableListItemCell
    {
        /// <summary>
        /// Left 0, top 5, right 10, bottom 0: lowers the picture slightly and keeps 10 units
        /// between it and the text column.
        /// </summary>
        private static readonly Thickness ImageMargin = new Thickness(0, 5, 10, 0);

        public TransHistoryRowCell()
        {
            var imageSize = Styling.ListItemImageSize;
            var image = new ListItemCachedImage(imageSize, 0);
            var imageFrame = new ActionImageFrame(imageSize, image, nameof(ViewModels.Transactions.ListItem.ImagePath))
                {VerticalOptions = LayoutOptions.Start};
            var titleLabel = new TelleTixListItemTitleLabel();
            titleLabel.FontFamily = TelleTixFonts.FontFamilyBold;

            var detailLabel = new TelleTixListItemDetailLabel() {VerticalOptions = LayoutOptions.Center};
            var dateLabel = new TelleTixListItemDateLabel() {VerticalOptions = LayoutOptions.Center};
            // Reuses the date label's look for the remains line; any Text binding it sets is
            // removed so that only the FormattedText binding below supplies content.
            var remainsLabel = new TelleTixListItemDateLabel() {VerticalOptions = LayoutOptions.Center};
            remainsLabel.RemoveBinding(Label.TextProperty);
            remainsLabel.SetBinding(Label.FormattedTextProperty, nameof(ViewModels.Transactions.ListItem.RemainsText));
            remainsLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(ViewModels.Transactions.ListItem.RemainsText), converter: InstancedValueConverter<NotEmptyConverter>.Instance);

            // The icon is 40% of the list image size, so a 50-unit image gives a 20-unit icon; End
            // and Start pin it to the top-right corner.
            var statusImage = new StatusImage(Styling.ListItemImageSize * 0.4, 0)
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start
            };

            // Both children share cell (0,0); the status icon is added second, so it is drawn over
            // the image frame.
            var picHolder = new Grid {ColumnSpacing = 0, RowSpacing = 0, Margin = ImageMargin};
            picHolder.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Star)});
            picHolder.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});
            picHolder.Add(imageFrame, 0, 0);
            picHolder.Add(statusImage, 0, 0);

            var grid = new Grid {ColumnSpacing = 0, RowSpacing = 0, Padding = TelleTixSizes.GridPadding, BackgroundColor = Colors.UnevenListItemRowBackground};
            grid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});

            grid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});
            grid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});
            grid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});

            grid.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Auto)});
            grid.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});

            grid.Add(picHolder, 0, 0);
            grid.Add(titleLabel, 1, 0);
            grid.Add(detailLabel, 1, 1);
            grid.Add(remainsLabel, 1, 2);
            grid.Add(dateLabel, 1, 3);
            // Spanning all four rows keeps the picture column beside the whole text stack.
            Grid.SetRowSpan(picHolder, 4);

            SetView(grid);
        }
    }
}
