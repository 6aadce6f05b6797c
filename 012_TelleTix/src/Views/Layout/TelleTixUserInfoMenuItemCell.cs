/*
 * A navigatable menu cell that shows a UserInfoMenuItemView and uses the bound item's
 * NavigateCommand as its command.
 */
using TelleTix.Cells;
using Xamarin.Forms;

namespace TelleTix.Views.Layout
{
    public class TelleTixUserInfoMenuItemCell : NavigatableListItemCell
    {
        public TelleTixUserInfoMenuItemCell()
        {
            this.SetBinding(CommandProperty, nameof(ViewModels.Layout.MenuItem.NavigateCommand));

            SetView(new UserInfoMenuItemView());
        }
    }
}
