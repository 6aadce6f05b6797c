/*
 * Builds a list row for login methods as a four-column grid, bound by property name to an
 * ActionListItem: an image at the left, a bold title over a detail line, a notification counter,
 * and a tappable image at the far right. The detail row's height follows FormattedDetails through
 * NotEmptyToGridLengthConverter. RightImageCommand drives both the right image's visibility and
 * its tap action, so that one property controls whether the image shows and what tapping it does.
 */
using App.Core.Controls;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Cells
{
    public class LoginMethodListItemCell : NavigatableListItemCell
    {
        /// <summary>
        /// imageSize sets the left frame directly and the right-hand image at two thirds of it; for
        /// example 48 gives a 48 frame and a 32 (48 / 3 * 2) right image.
        /// </summary>
        public LoginMethodListItemCell(double imageSize)
        {
            var image = new ListItemCachedImage(imageSize, 0);

            var imageFrame = new ActionImageFrame(imageSize, image, nameof(ActionListItem.ImagePath))
            {
                Margin = ListImageMargin
            };
            
            var titleLabel = new ActionListItemTitleLabel
            {
                FontFamily = TelleTixFonts.FontFamilyBold,
            };

            var detailLabel = new ActionListItemDetailsLabel();
            // The cache duration is the largest TimeSpan, so cached right-hand images do not
            // expire by age.
            var imageRightText = new MyCachedImage
            {
                HeightRequest = imageSize / 3 * 2,
                WidthRequest = imageSize / 3 * 2,
                CacheDuration = System.TimeSpan.MaxValue
            };
            imageRightText.SetBinding(MyCachedImage.SourceProperty, nameof(ActionListItem.RightImagePath));

            var stackImageRightText = new VerticalStack(imageRightText)
            {
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(10, 0, 0, 0)
            };
            // Visibility comes from RightImageCommand through NotNullConverter, not from
            // RightImagePath, so an image path alone does not show the image.
            stackImageRightText.SetBinding(VisualElement.IsVisibleProperty, nameof(ActionListItem.RightImageCommand), converter: InstancedValueConverter<NotNullConverter>.Instance);
            // The recognizer sits on the stack rather than the image, so its 10-unit left padding
            // also takes taps; its command is the same RightImageCommand that controls visibility.
            var rightImageTap = new TapGestureRecognizer();
            rightImageTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ActionListItem.RightImageCommand));
            stackImageRightText.GestureRecognizers.Add(rightImageTap);

            var counter = new TelleTixNotificationLayout("Notifications");

            var grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Padding = TelleTixSizes.GridPadding,
            };

            // The first row sizes to the title; the second row's height is bound below, so the
            // detail line's space depends on FormattedDetails.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            var detailsRow = new RowDefinition();
            detailsRow.SetBinding(RowDefinition.HeightProperty, nameof(ActionListItem.FormattedDetails), 
                converter: InstancedValueConverter<NotEmptyToGridLengthConverter>.Instance);
            grid.RowDefinitions.Add(detailsRow);
            // Column order matches the Add calls below: image (auto), title and detail (star,
            // takes the remaining width), counter (auto), right image (auto).
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            grid.Add(imageFrame, 0, 0);
            grid.Add(titleLabel, 1, 0);
            grid.Add(detailLabel, 1, 1);
            grid.Add(counter, 2, 0);
            grid.Add(stackImageRightText, 3, 0);

            // These three span both rows, so they sit beside the title and detail together instead
            // of stretching only the title row.
            Grid.SetRowSpan(imageFrame, 2);
            Grid.SetRowSpan(counter, 2);
            Grid.SetRowSpan(stackImageRightText, 2);

            SetView(grid);
        }
    }
}
