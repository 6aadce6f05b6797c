using TelleTix.Cells;
using Xamarin.Forms;

namespace TelleTix.Views.Layout
{
    public class TelleTixUserInfoMenuItemCell : NavigatableListItemCell
    {
        public TelleTixUserInfoMenuItemCell()
        {
            SetBinding(CommandProperty, $"{nameof(ViewModels.MenuItemViewModel.NavigateCommand)}");

            SetView(new UserInfoMenuItemView());
        }
    }
}
