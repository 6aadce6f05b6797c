/*
 * Builds a list row for a section item. It has a cached image on the left, a compressed grid in
 * the middle with a bold title over a details line, and a date on the right. Unlike similar rows
 * that rely on helper label types, every label and the image are bound here explicitly to
 * FormattedText, FormattedDetails, DateText, ImagePath and ImageCacheDuration. The second row of
 * the middle grid takes its height from FormattedDetails, so the details line and its row follow
 * the same value.
 */
using App.Controls;
using FFImageLoading.Forms;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Views.Market
{
    public class SectionListItemCell : NavigatableListItemCell
    {
        /// <summary>
        /// imageSize is used for the image's width and height and for its frame.
        /// </summary>
        public SectionListItemCell(double imageSize)
        {
            // The image is centred vertically and fills its square through AspectFill, cropping
            // rather than letterboxing.
            var myCachedImage = new MyCachedImage
            {
                HeightRequest = imageSize,
                WidthRequest = imageSize,
                VerticalOptions = LayoutOptions.Center,
                Aspect = Aspect.AspectFill,
            };
            // The cache duration comes from the item, so each item can set how long its image
            // stays cached.
            myCachedImage.SetBinding(CachedImage.CacheDurationProperty, "ImageCacheDuration");
            myCachedImage.SetBinding(CachedImage.SourceProperty, "ImagePath");

            // The frame wraps the image and also receives the "ImagePath" binding path.
            var imageFrame = new ActionImageFrame(imageSize, myCachedImage, "ImagePath")
            {
                Margin = ListImageMargin,
            };

            // The section title is bold, at most two lines and tail-truncated.
            var sectionLabel = new Label
            {
                FontSize = Styling.ListItemTitleFontSize,
                LineBreakMode = Styling.TailTrunctionLineBreakMode,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = TelleTixFonts.FontFamilyBold,
                TextColor = Colors.ListItemTitleTextColor,
                MaxLines = 2
            };
            sectionLabel.SetBinding(Label.FormattedTextProperty, "FormattedText");
            
            var detailsLabel = new Label
            {
                LineBreakMode = Styling.TailTrunctionLineBreakMode,
                FontSize = Styling.ListItemDetailFontSize,
                FontFamily = TelleTixFonts.FontFamily,
                TextColor = Colors.ListItemDetailTextColor,
            };
            // The details label and the second row's height both bind FormattedDetails.
            detailsLabel.SetBinding(Label.FormattedTextProperty, "FormattedDetails");
            // The date never wraps and sits at the top of its column.
            var dateLabel = new Label
            {
                LineBreakMode = LineBreakMode.NoWrap,
                FontSize = Styling.ListItemDateFontSize,
                TextColor = Colors.ListItemDateTextColor,
                VerticalOptions = LayoutOptions.Start,
                FontFamily = TelleTixFonts.FontFamily,
            };
            dateLabel.SetBinding(Label.TextProperty, "DateText");

            // Put the detail and title into a grid together. (Split on to firstr and second row)
            var detailsGrid = new CompressedGrid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            detailsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            var webpageNameRowDefiniition = new RowDefinition();
            // NotEmptyToGridLengthConverter turns FormattedDetails into this row's height, so the
            // row depends on whether detail text is present.
            webpageNameRowDefiniition.SetBinding(RowDefinition.HeightProperty, "FormattedDetails", BindingMode.Default, InstancedValueConverter<NotEmptyToGridLengthConverter>.Instance);
            detailsGrid.RowDefinitions.Add(webpageNameRowDefiniition);

            detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // The title goes in the first row and the details in the second, inside the middle
            // column.
            detailsGrid.Add(sectionLabel, 0, 0);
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
            // Auto, star, auto: the image and the date keep their natural widths, and the middle
            // column takes the rest.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            grid.Add(imageFrame, 0, 0);
            grid.Add(detailsGrid, 1, 0);
            grid.Add(dateLabel, 2, 0);

            // The outer grid becomes the cell's view.
            SetView(grid);
        }
    }
}
