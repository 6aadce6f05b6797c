/*
 * Builds one main-menu row as a grid with one auto-height row and three columns: an icon frame on
 * the left, a bold title filling the middle, and a notification layout on the right. The icon and
 * title bind by property name to the row's inherited binding context, which is expected to expose
 * IconSource and Title. The notification layout is given the path NotificationsCount.
 */
using FFImageLoading.Forms;
using TelleTix.Cells;
using TelleTix.Controls;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Views.Layout
{
    public class MenuItemView : Grid
    {
        public MenuItemView()
        {
            var imageSize = Styling.MenuImageSize;

            var iconImage = new MyCachedImage
            {
                Aspect = Aspect.AspectFit,
                WidthRequest = imageSize,
                HeightRequest = imageSize,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            // The image has no source of its own; it follows IconSource on whatever binding
            // context the grid receives.
            iconImage.SetBinding(CachedImage.SourceProperty, $"{nameof(ViewModels.Layout.MenuItem.IconSource)}");

            // The frame gets the already-bound image plus the same IconSource path.
            var actionImage = new ActionImageFrame(
                imageSize,
                iconImage,
                $"{nameof(ViewModels.Layout.MenuItem.IconSource)}")
            {
                HorizontalOptions = LayoutOptions.Center,
                Margin = TappableViewCell.ListImageMargin
            };

            var label = new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = Styling.TailTrunctionLineBreakMode,
                TextColor = Colors.MainMenuTextColor,
                FontSize = Styling.ListItemTitleFontSize,
                FontFamily = TelleTixFonts.FontFamilyBold,
                Margin = new Thickness(0, TextVerticalPadding),
            };
            label.SetBinding(Label.TextProperty, $"{nameof(ViewModels.Layout.MenuItem.Title)}");

            var notificationLayout = new TelleTixNotificationLayout("NotificationsCount")
            {
                Margin = new Thickness(4, 0, 0, 0)
            };

            // Thickness(13, 6) gives 13 on the left and right and 6 on the top and bottom.
            Padding = MenuGridPadding;
            ColumnSpacing = 0;
            RowSpacing = 0;
            BackgroundColor = Colors.MenuBackgroundColor;

            RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });

            ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Auto)
            });
            // The star column takes the width left over by both auto columns, so a long title is
            // tail-truncated instead of pushing the count out of the row.
            ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            });
            ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Auto)
            });

            // Column indices 0–2 in row 0 match the three column definitions added above.
            this.Add(actionImage, 0, 0);
            this.Add(label, 1, 0);
            this.Add(notificationLayout, 2, 0);
        }

        public const int TextVerticalPadding = 11;
        public static Thickness MenuGridPadding = new Thickness(13, 6);
    }
}
