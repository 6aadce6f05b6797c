/*
 * Supplies a list cell that hosts a PopupPickerRowCellView, plus a static helper that gives the
 * height one such row needs.
 */
using TelleTix.Cells;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TelleTix.Cells
{
    public class PopupPickerRowCell : NavigatableListItemCell
    {
        /// <summary>
        /// The image size, image margins and grid padding are summed, then the int cast truncates
        /// any fraction, so 40.5 becomes 40.
        /// </summary>
        public static int GetRowHeight() => (int)(
           GuiHelper.Styling.ListItemImageSize
           + TappableViewCell.ListImageMargin.Top
           + TappableViewCell.ListImageMargin.Bottom
           + TappableViewCell.GridPadding.Top
           + TappableViewCell.GridPadding.Bottom
           );

        public PopupPickerRowCell()
        {
            SetView(new PopupPickerRowCellView());
        }
    }
}
