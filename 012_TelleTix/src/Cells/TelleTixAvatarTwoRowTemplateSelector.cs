/*
 * Provides a two-row avatar list cell plus a template selector that reports a fixed row height.
 * The selector's GetRowHeight delegates to the cell's static GetRowHeight, which adds the list
 * image size to the vertical margin and padding. The cell wraps a TelleTixAvatarTwoRowCellView, a
 * Grid subclass holding the image on the left and the title above a status icon and detail line on
 * the right.
 */
using App.Core;
using App.Core.Controls;
using App.Core.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Pages;
using TelleTix.Views;
using TelleTix.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TelleTix.Cells
{
    public class TelleTixAvatarTwoRowTemplateSelector : TemplateSelector<TelleTixAvatarTwoRowCell>, IHaveRowHeight
    {
        /// <summary>
        /// Returns the cell's computed height, so anything that reads IHaveRowHeight gets the same
        /// number the cell uses.
        /// </summary>
        public int GetRowHeight()
        {
            return TelleTixAvatarTwoRowCell.GetRowHeight();
        }
    }

    /// <summary>
    /// Being a Grid itself, this view sets its own spacing, padding, background and definitions in
    /// the constructor.
    /// </summary>
    public class TelleTixAvatarTwoRowCellView : Grid
    {
        public TelleTixAvatarTwoRowCellView()
        {
            ColumnSpacing = 0;
            RowSpacing = 0;
            Padding = TelleTixSizes.GridPadding;
            BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground;

            double size = TelleTix.GuiHelper.Styling.ListItemImageSize;
            var image = new ListItemCachedImage(size, 0);
            var imageFrame = new ActionImageFrame(size, image, nameof(DetailsListItemBase.ImagePath))
            {
                VerticalOptions = LayoutOptions.Start
            };
            imageFrame.Margin = TappableViewCell.ListImageMargin;
            var titleLabel = new Views.TelleTixListItemTitleLabel
            {
                FontFamily = TelleTixFonts.FontFamilyBold,
            };
            var detailLabel = new Views.TelleTixListItemDetailLabel();
            // The status icon is sized by the detail font size, so it matches the detail text
            // height, and its right margin of 5 separates it from that text.
            var imageStatus = new StatusImage(TelleTix.GuiHelper.Styling.ListItemDetailFontSize, new Thickness(0, 2, 5, 0));

            var imageStatusContainer = new HorizontalStack(imageStatus, detailLabel);
            // The binding hides or shows the icon and the detail text together, driven by
            // FormattedDetails through NotEmptyConverter.
            imageStatusContainer
                .SetBinding(IsVisibleProperty, nameof(DetailsListItemBase.FormattedDetails),
                    converter: InstancedValueConverter<NotEmptyConverter>.Instance);

            var detailContainer = new VerticalStack(titleLabel, imageStatusContainer)
            {
                VerticalOptions = LayoutOptions.Center
            };

            // The second row is fixed at one unit; the image spans it while the text stack uses
            // only the first row.
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            this.Add(imageFrame, 0, 0);
            this.Add(detailContainer, 1, 0);

            Grid.SetRowSpan(imageFrame, 2);
        }
    }

    public class TelleTixAvatarTwoRowCell : NavigatableListItemCell
    {
        /// <summary>
        /// Adds the vertical margin and padding to the image size and truncates to int; for example
        /// image size 48, margins 5 and 5, padding 10 and 10 give 78, and a total of 78.6 would
        /// also give 78.
        /// </summary>
        public static int GetRowHeight()
        {
            return (int)(GuiHelper.Styling.ListItemImageSize
                +ListImageMargin.Top + ListImageMargin.Bottom
                +GridPadding.Top + GridPadding.Bottom);
        }

        public TelleTixAvatarTwoRowCell()
        {
            SetView(new TelleTixAvatarTwoRowCellView());
        }
    }
}
