/*
 * Builds a list cell for user devices: an image at the left, a middle stack of a bold title, a
 * tinted status icon with the detail text, and a date, and a right-hand label bound to
 * CurrentText. The icon row is shown or hidden by FormattedDetails, and the right label by
 * CurrentText, each through NotEmptyConverter. All bindings go by name to
 * ViewModels.UserDevices.ListItem properties.
 */
using App.Core.Controls;
using FFImageLoading.Transformations;
using TelleTix.Controls;
using TelleTix.Converters;
using Xamarin.Forms;
using static App.Core.Extensions.ColorExtensions;

namespace TelleTix.Cells
{
    public class UserDeviceListCell : NavigatableListItemCell
    {
        /// <summary>
        /// Top 5 aligns the image with the title; right 10 separates it from the text column.
        /// </summary>
        static readonly Thickness ImageMargin = new Thickness(0, 5, 10, 0);

        public UserDeviceListCell()
        {
            var size = TelleTix.GuiHelper.Styling.ListItemImageSize;
            var image = new ListItemCachedImage(size, 0);
            var imageFrame = new ActionImageFrame(size, image, nameof(ViewModels.UserDevices.ListItem.ImagePath))
            {
                VerticalOptions = LayoutOptions.Start
            };
            imageFrame.Margin = ImageMargin;
            var titleLabel = new Views.TelleTixListItemTitleLabel
            {
                FontFamily = TelleTixFonts.FontFamilyBold
            };
            var detailLabel = new Views.TelleTixListItemDetailLabel
            {
                VerticalOptions = LayoutOptions.Center,
            };
            var dateDelabel = new Views.TelleTixListItemDateLabel
            {
                VerticalOptions = LayoutOptions.Center
            };
            // The status icon is sized by the detail font size so it matches the detail text line.
            var imageStatus = new CachedStatusImage(TelleTix.GuiHelper.Styling.ListItemDetailFontSize, new Thickness(0, 2, 5, 0));
            // The tint recolors the icon to the detail text color, given as a hex string without
            // alpha, and EnableSolidColor fills it with that single color so the icon matches the
            // text.
            imageStatus.Transformations.Add(new TintTransformation(TelleTix.GuiHelper.Colors.ListItemDetailTextColor.ToHexNoAlpha())
            {
                EnableSolidColor = true
            });
            var imageStatusContainer = new HorizontalStack(imageStatus, detailLabel);
            // The binding hides or shows the icon and the detail text together, based on
            // FormattedDetails.
            imageStatusContainer
                .SetBinding(VisualElement.IsVisibleProperty, nameof(ViewModels.UserDevices.ListItem.FormattedDetails),
                    converter: InstancedValueConverter<NotEmptyConverter>.Instance);

            // This label reuses the date label type for its look, but its text binding is set
            // below.
            var statusLabel = new Views.TelleTixListItemDateLabel
            {
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(10, 0, 0, 0)
            };
            // SetBinding replaces any earlier Text binding on this label, so it shows CurrentText.
            statusLabel
                .SetBinding(Label.TextProperty, nameof(ViewModels.UserDevices.ListItem.CurrentText));
            // The label is shown only when CurrentText passes NotEmptyConverter.
            statusLabel
                .SetBinding(VisualElement.IsVisibleProperty, nameof(ViewModels.UserDevices.ListItem.CurrentText),
                    converter: InstancedValueConverter<NotEmptyConverter>.Instance);

            var stackView = new VerticalStack(titleLabel, imageStatusContainer, dateDelabel)
            {
                VerticalOptions = LayoutOptions.Center
            };

            var grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Padding = TelleTixSizes.GridPadding,
                BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground
            };

            // The second row is fixed at one unit; the image spans it while the stack and status
            // label sit in the first row.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // Columns are image (auto), text stack (star, takes the remaining width) and status
            // label (auto), matching the Add calls below.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            grid.Add(imageFrame, 0, 0);
            grid.Add(stackView, 1, 0);
            grid.Add(statusLabel, 2, 0);

            Grid.SetRowSpan(imageFrame, 2);

            SetView(grid);
        }
    }
}
