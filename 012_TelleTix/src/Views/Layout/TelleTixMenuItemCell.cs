/*
 * Non-collapsible menu cell that shows a MenuItemView and sends taps to the item's bound
 * NavigateCommand.
 */
using App.Core.Controls;
using FFImageLoading.Forms;
using Xamarin.Forms;
using TelleTix.Cells;
using TelleTix.Controls;
using static TelleTix.GuiHelper;

namespace TelleTix.Views.Layout
{
    public class TelleTixMenuItemCell : NavigatableListItemCell
    {
        public TelleTixMenuItemCell()
        {
            this.SetBinding(CommandProperty, "NavigateCommand");
            SetView(new MenuItemView());
        }
    }
}
