/*
 * Builds a dated list cell and a selector that reports its fixed row height. The cell has an image
 * on the left, a title and detail stacked in a CompressedGrid in the middle, and a date label in
 * the right column. Each inner row's height is bound to its own text property through
 * NotEmptyToGridLengthConverter, so title and detail size independently. The selector's
 * GetRowHeight delegates to the cell's static GetRowHeight.
 */
using App.Controls;
using Rg.Plugins.Popup.Services;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Pages;
using TelleTix.Views;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Cells
{
    public class TelleTixDatedListItemTemplateSelector : TemplateSelector<TelleTixDatedListItemCell>, IHaveRowHeight
    {
        /// <summary>
        /// This is the same value the cell computes, so the list's row height and the cell's layout
        /// come from one formula.
        /// </summary>
        public int GetRowHeight()
        {
            return TelleTixDatedListItemCell.GetRowHeight();
        }
    }

    public class TelleTixDatedListItemCell : NavigatableListItemCell
    {
        public static int GetRowHeight()
        {
            // Image size plus the top and bottom image margin and grid padding, truncated to int;
            // for example 48 + 5 + 5 + 10 + 10 = 78.
            return (int)(GuiHelper.Styling.ListItemImageSize
                + ListImageMargin.Top + ListImageMargin.Bottom
                + GridPadding.Top + GridPadding.Bottom);
        }

        /// <summary>
        /// The public constructor passes the styling image size to the private one, so the image
        /// size is set in one place.
        /// </summary>
        public TelleTixDatedListItemCell() : this(TelleTix.GuiHelper.Styling.ListItemImageSize)
        {
        }

        TelleTixDatedListItemCell(double imageSize)
        {
            var image = new ListItemCachedImage(imageSize, 0);
            var imageFrame = new ActionImageFrame(imageSize, image, nameof(DetailsListItemBase.ImagePath))
            {
                Margin = ListImageMargin,
            };
            var titleLabel = new Views.TelleTixListItemTitleLabel
            {
                VerticalOptions = LayoutOptions.Center,
            };

            var detailLabel = new Views.TelleTixListItemDetailLabel();

            var dateDelabel = new Views.TelleTixListItemDateLabel();

            // The inner grid holds only title and detail, one star column wide, leaving the date
            // to the outer grid.
            var topGrid = new CompressedGrid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
            };

            // The title row's height follows FormattedText, not the label's own size, through
            // NotEmptyToGridLengthConverter.
            var titleRow = new RowDefinition();
            titleRow.SetBinding(RowDefinition.HeightProperty, nameof(DetailsListItemBase.FormattedText),
                converter: InstancedValueConverter<NotEmptyToGridLengthConverter>.Instance);
            topGrid.RowDefinitions.Add(titleRow);

            // The detail row's height follows FormattedDetails the same way, independently of the
            // title row.
            var detailRow = new RowDefinition();
            detailRow.SetBinding(RowDefinition.HeightProperty, nameof(DetailsListItemBase.FormattedDetails),
                converter: InstancedValueConverter<NotEmptyToGridLengthConverter>.Instance);
            topGrid.RowDefinitions.Add(detailRow);
            topGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            topGrid.Add(titleLabel, 0, 0);
            topGrid.Add(detailLabel, 0, 1);
            // One star row fills the cell height; the columns are image (auto), text (star, takes
            // the remaining width) and date (auto).
            var grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Padding = GridPadding,
                BackgroundColor = GuiHelper.Colors.UnevenListItemRowBackground
            };

            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.Add(imageFrame, 0, 0);
            grid.Add(topGrid, 1, 0);
            grid.Add(dateDelabel, 2, 0);
            SetView(grid);
        }
    }
}
