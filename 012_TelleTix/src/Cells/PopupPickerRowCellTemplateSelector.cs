/*
 * Supplies PopupPickerRowCell as the row template and reports that cell's own row height.
 */
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Cells
{
    public class PopupPickerRowCellTemplateSelector : TemplateSelector<PopupPickerRowCell>, IHaveRowHeight
    {
        public int GetRowHeight() => PopupPickerRowCell.GetRowHeight();
    }
}
