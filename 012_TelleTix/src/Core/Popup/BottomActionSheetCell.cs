/*
 * Row template for the bottom action sheet: an image on the left, a title and details text in the
 * middle, and a notification layout on the right. Tapping a row closes every popup except a toast,
 * then runs the bound item's NavigateCommand with the item as its parameter. The row's binding
 * context is expected to be a DetailsListItemBase; any other context makes a tap only close the
 * popups.
 */
using System;
using System.Threading.Tasks;
using App.Core.Controls;
using App.Core.Extensions;
using TelleTix.Core.Ioc;
using TelleTix.Pages;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core.Theming;
using TelleTix.ViewModels;
using Xamarin.Forms;
using Label = Xamarin.Forms.Label;
using static Xamarin.Forms.GridLength;

namespace TelleTix.Core.Popup
{
    public class BottomActionSheetCell : Grid
    {
        /// <summary>
        /// Resolves the popup navigation from the container on each tap rather than holding a
        /// reference in the cell.
        /// </summary>
        private static Task CloseAllPopup()
        {
            return Resolver.Resolve<IPopupNavigation>().ClearStackBesidesToast();
        }
        
        public BottomActionSheetCell()
        {
            Padding = TelleTixSizes.GridPadding;
            RowSpacing = 0;
            ColumnSpacing = 0;
            BackgroundColor = Color.Transparent;
            var gestureRecognizer = new TapGestureRecognizer();
            gestureRecognizer.Command = new Command(async x =>
            {
                // The popups are closed first and the continuation stays on the UI context, so the
                // command runs after the sheet is gone. If NavigateCommand is null, the tap only
                // closes the popups.
                await CloseAllPopup().ConfigureAwait(true);
                if (x is DetailsListItemBase item)
                    item.NavigateCommand?.Execute(item);
            });
            // The "." path binds the command parameter to the row's whole binding context, which
            // is the item tested above.
            gestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");


            GestureRecognizers.Add(gestureRecognizer);

            // The cast truncates any fractional part of the styled size.
            var size = (int) GuiHelper.Styling.ListItemActionFrameImageSize;
            var image = new ListItemCachedImage(size);
            var templateImage = new ActionImageFrame(size, image);
            templateImage.Margin = TappableViewCell.ListImageMargin;
            var titleLabel = new ActionListItemTitleLabel() {LineBreakMode = LineBreakMode.WordWrap, FontFamily = TelleTixFonts.FontFamilyBold};
            var details = new ActionListItemDetailsLabel()
            {
                FontSize = GuiHelper.Styling.ListItemDetailFontSize, FontFamily = GuiHelper.Styling.FontFamily, TextColor = GuiHelper.Colors.ListItemDetailTextColor,
                LineBreakMode = LineBreakMode.WordWrap
            };
            var notification = new TelleTix.Controls.TelleTixNotificationLayout("Notifications");

            var textAndTitle = new VerticalStack(titleLabel, details) {VerticalOptions = LayoutOptions.Center};

            // There are two rows: an auto-height content row and a 1-unit absolute row. Because
            // the image spans both rows, the row ends 1 unit below the text.
            RowDefinitions.Add(new RowDefinition() {Height = new GridLength(1, GridUnitType.Auto)});
            RowDefinitions.Add(new RowDefinition() {Height = new GridLength(1, GridUnitType.Absolute)});



            // The columns are an auto-width image, a star text column that takes the remaining
            // width, and an auto-width notification column.
            ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(1, GridUnitType.Auto)
            });
            ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(1, GridUnitType.Star)
            });
            ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = new GridLength(1, GridUnitType.Auto)
            });



            this.Add(templateImage, 0,0);
            this.Add(textAndTitle, 1,0);
            this.Add(notification, 2,0);

            Grid.SetRowSpan(templateImage, 2);
        }

    }
}
