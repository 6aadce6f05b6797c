/*
 * List row for a file item: a picture on the left and a text block on the right, where a bold
 * title fills the top row and the bottom row holds the details next to a date. The picture's
 * source, cache duration and error fallback, and every text, come from bindings to ListItem
 * properties on the cell's binding context. The details line, a small round icon followed by
 * formatted text, is hidden when there are no details, and tapping it runs the item's
 * IconTapCommand. The constructor builds the whole tree and hands the outer grid to SetView.
 */
using App.Core.Controls;
using TelleTix.Controls;
using static TelleTix.GuiHelper;
using TelleTix.Cells;
using TelleTix.Converters;
using FFImageLoading.Transformations;
using Xamarin.Forms;
using Grid = App.Controls.CompressedGrid;

namespace TelleTix.Views.Telepay
{
    public class FilesListItemCell : NavigatableListItemCell
    {
        /// <summary>
        /// imageSize sets both the width and the height of the picture and is also given to the
        /// frame that wraps it.
        /// </summary>
        public FilesListItemCell(double imageSize)
        {
            var double1 = imageSize;
            var imagePath = new MyCachedImage
            {
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = double1,
                WidthRequest = double1
            };
            // Cache duration, source and the placeholder shown when loading fails are all read
            // from the item, so each row can differ.
            imagePath.SetBinding(FFImageLoading.Forms.CachedImage.CacheDurationProperty, nameof(ViewModels.WmFiles.ListItem.ImageCacheDuration));
            imagePath.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, nameof(ViewModels.WmFiles.ListItem.ImagePath));
            imagePath.SetBinding(FFImageLoading.Forms.CachedImage.ErrorPlaceholderProperty,
                nameof(ViewModels.WmFiles.ListItem.ErrorImagePath));
            var image = new ActionImageFrame(imageSize, imagePath, nameof(ViewModels.WmFiles.ListItem.ImagePath))
            {
                Margin = ListImageMargin
            };

            var titleLabel = new Label
            {
                LineBreakMode = Styling.TailTrunctionLineBreakMode,
                FontSize = Styling.ListItemTitleFontSize,
                VerticalOptions = LayoutOptions.Center,
                TextColor = Colors.ListItemTitleTextColor,
                FontFamily = TelleTixFonts.FontFamilyBold
            };
            titleLabel.SetBinding(Label.FormattedTextProperty, nameof(ViewModels.WmFiles.ListItem.FormattedText));

            var detailLabel = new Label
            {
                LineBreakMode = Styling.TailTrunctionLineBreakMode,
                FontSize = Styling.ListItemDetailFontSize,
                TextColor = Colors.ListItemDetailTextColor,
                FontFamily = TelleTixFonts.FontFamily
            };
            detailLabel.SetBinding(Label.FormattedTextProperty, nameof(ViewModels.WmFiles.ListItem.FormattedDetails));

            // Sized to the detail font so the icon matches the detail text height;
            // CircleTransformation crops it to a circle.
            var detailImage = new CachedStatusImage(Styling.ListItemDetailFontSize, new Thickness(0, 0, 5, 0));
            detailImage.Transformations.Add(new CircleTransformation());
            var detailStack = new HorizontalStack(detailImage, detailLabel)
            {
                HorizontalOptions = LayoutOptions.Start,
            };
            // Hides the icon and the text together when FormattedDetails is empty, which also
            // removes the tap target.
            detailStack.SetBinding(VisualElement.IsVisibleProperty, nameof(ViewModels.WmFiles.ListItem.FormattedDetails), converter: InstancedValueConverter<NotEmptyConverter>.Instance);
            var detailImageTap = new TapGestureRecognizer();
            // The recognizer sits on the whole stack, so tapping either the icon or the text runs
            // IconTapCommand.
            detailImageTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ViewModels.WmFiles.ListItem.IconTapCommand));
            detailStack.GestureRecognizers.Add(detailImageTap);

            var dateLabel = new Label
            {
                LineBreakMode = LineBreakMode.NoWrap,
                FontSize = Styling.ListItemDateFontSize,
                TextColor = Colors.ListItemDateTextColor,
                HorizontalOptions = LayoutOptions.End,
                FontFamily = TelleTixFonts.FontFamily
            };
            dateLabel.SetBinding(Label.TextProperty, nameof(ViewModels.WmFiles.ListItem.DateText));
            
            // Grid here is CompressedGrid through the alias; the star column takes the text and
            // the auto column is only as wide as the date.
            var grid = new Grid {ColumnSpacing = 0, RowSpacing = 0};
            grid.RowDefinitions.Add(new RowDefinition() {Height = new GridLength(1, GridUnitType.Star)});
            grid.RowDefinitions.Add(new RowDefinition() {Height = new GridLength(1, GridUnitType.Star)});
            grid.ColumnDefinitions.Add(new ColumnDefinition() {Width = new GridLength(1, GridUnitType.Star)});
            grid.ColumnDefinitions.Add(new ColumnDefinition() {Width = new GridLength(1, GridUnitType.Auto)});
            grid.Add(titleLabel, 0, 0);
            grid.Add(detailStack, 0, 1);
            // The title spans both columns so it can use the width the date takes on the row
            // below.
            Xamarin.Forms.Grid.SetColumnSpan(titleLabel, 2);
            grid.Add(dateLabel, 1, 1);
            
            // Written as Xamarin.Forms.Grid because the plain name Grid is aliased; the auto
            // column fits the picture and the star column gives the rest to the text grid.
            var gridWithMargins = new Xamarin.Forms.Grid {ColumnSpacing = 0, RowSpacing = 0, Padding = TelleTixSizes.GridPadding, BackgroundColor = Colors.UnevenListItemRowBackground};
            gridWithMargins.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Star)});
            gridWithMargins.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Auto)});
            gridWithMargins.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});
            gridWithMargins.Add(image, 0, 0);
            gridWithMargins.Add(grid, 1, 0);

            SetView(gridWithMargins);
        }
    }
}
