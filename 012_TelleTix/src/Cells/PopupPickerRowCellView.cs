/*
 * Builds a grid row with no spacing between cells, for a context shaped like DetailsListItemBase.
 * A bound action image sits on the left, and on the right a bold title sits above an optional line
 * holding a status image and the detail text.
 */
using TelleTix.ViewModels;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TelleTix.Cells
{
    public class PopupPickerRowCellView : Grid
    {
        public PopupPickerRowCellView()
        {
            ColumnSpacing = RowSpacing = 0;
            Padding = TelleTix.TelleTixSizes.GridPadding;
            BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground;

            var imageSize = GuiHelper.Styling.ListItemImageSize;
            var image = new ListItemCachedImage(imageSize, 0);
            var actionImageFrame = new ActionImageFrame(imageSize, image, nameof(DetailsListItemBase.ImagePath))
            {
                VerticalOptions = LayoutOptions.Start,
                Margin = TappableViewCell.ListImageMargin
            };

            var titleLabel = new TelleTixListItemTitleLabel { FontFamily = TelleTix.TelleTixFonts.FontFamilyBold };

            var detailLabel = new TelleTixListItemDetailLabel { LineBreakMode = LineBreakMode.WordWrap };

            var detailRowLayout = new global::App.Core.Controls.HorizontalStack(new StatusImage(GuiHelper.Styling.ListItemDetailFontSize, new Thickness(0, 2, 5, 0)), detailLabel);
            // The whole detail row, status image included, is hidden when FormattedDetails is
            // empty, which leaves only the title beside the image.
            detailRowLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(DetailsListItemBase.FormattedDetails), converter: Converters.InstancedValueConverter<Converters.NotEmptyConverter>.Instance);

            var detailTextLayout = new global::App.Core.Controls.VerticalStack(titleLabel, detailRowLayout)
            { VerticalOptions = LayoutOptions.Center };

            this.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            // The second row is a fixed strip 1 unit high. The image spans both rows and so
            // reaches into it, while the text sits only in the first row.
            this.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
            // The auto column sizes itself to the image frame, and the star column gives the text
            // all remaining width.
            this.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            this.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            this.Add(actionImageFrame, 0, 0);
            this.Add(detailTextLayout, 1, 0);
            SetRowSpan(actionImageFrame, 2);
        }
    }
}
