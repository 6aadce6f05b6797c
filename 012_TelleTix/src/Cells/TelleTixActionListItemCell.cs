/*
 * Builds action list rows: a Grid with an image frame bound to ImagePath on the left, a bold title
 * over a detail line in the middle and, unless turned off, a notifications view bound to
 * Notifications and NotificationsLevel on the right. TelleTixActionListItemCell places that view
 * in a navigatable list cell. Its protected constructor lets subclasses choose another image size
 * or drop the notifications.
 */
using TelleTix.Controls;
using Xamarin.Forms;
using static TelleTix.GuiHelper;
using TelleTix.Converters;
using static TelleTix.ImageHelper;
using App.Core.Controls;
using TelleTix;
using TelleTix.Pages;

namespace TelleTix.Cells
{
    public class TelleTixActionListItemView : Grid
    {
        /// <summary>
        /// The default row uses the standard action image size, cast to int, and the standard grid
        /// padding.
        /// </summary>
        public TelleTixActionListItemView() : this((int)Styling.ListItemActionFrameImageSize, TelleTixSizes.GridPadding)
        {
        }

        public TelleTixActionListItemView(int size, Thickness padding, bool addNotification = true)
        {
            var imagePicture = new ListItemCachedImage(size, 0);           
            var imagePictureFrame = new ActionImageFrame(size, imagePicture, "ImagePath") { Margin = TappableViewCell.ListImageMargin };
            var lblName = new ActionListItemTitleLabel
            {
                 LineHeight = 1.0,
                 LineBreakMode = LineBreakMode.WordWrap,
                 FontFamily = TelleTixFonts.FontFamilyBold
            };
            var lblAddress = new ActionListItemDetailsLabel
            {
                FontSize = Styling.ListItemDetailFontSize,
                LineHeight = 1.0,
                FontFamily = Styling.FontFamily,
                TextColor = Colors.ListItemDetailTextColor,
                LineBreakMode = LineBreakMode.WordWrap
            };

            var stackLayout = new VerticalStack(lblName, lblAddress) { VerticalOptions = LayoutOptions.Center };


            this.Padding = padding;
            RowSpacing = 0;
            ColumnSpacing = 0;
            BackgroundColor = Colors.EvenListItemRowBackground;

            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            // The second row is a fixed 1-unit row; only the image frame extends into it, through
            // its row span of 2.
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute)});


            // The image and notifications columns size to their content, and the text stack takes
            // the remaining width. Notifications go in at index 2, which is valid only as a column
            // index, so the first Add index is the column.
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            this.Add(imagePictureFrame, 0, 0);
            this.Add(stackLayout, 1, 0);
            // Without notifications, the third Auto column stays empty and takes no width.
            if (addNotification)
            {
                var notifications = new TelleTixNotificationLayout("Notifications", "NotificationsLevel");
                this.Add(notifications, 2, 0);
            }

            // The image frame spans both rows, so its height is laid out across the Auto row and
            // the 1-unit row together.
            Grid.SetRowSpan(imagePictureFrame, 2);
        }
    }

    public class TelleTixActionListItemCell : NavigatableListItemCell
    {
        public TelleTixActionListItemCell() : this((int)Styling.ListItemActionFrameImageSize)
        {
        }

        /// <summary>
        /// Protected so subclasses can pick the image size or omit the notifications column; the
        /// padding is always the standard grid padding.
        /// </summary>
        protected TelleTixActionListItemCell(int size, bool addNotification = true)
            : base()
        {
            this.SetView(new TelleTixActionListItemView(size, TelleTixSizes.GridPadding, addNotification));
        }
    }
}
