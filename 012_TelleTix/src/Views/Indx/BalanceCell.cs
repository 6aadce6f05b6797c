/*
 * Builds each list cell from a BalanceCellView sized to the list image size.
 */
using TelleTix.Cells;
using Xamarin.Forms;

namespace TelleTix.Views.Indx
{
	public class BalanceCell : NavigatableListItemCell
	{
		public BalanceCell ()
		{
			SetView (new BalanceCellView (GuiHelper.Styling.ListItemImageSize));
		}
	}
}
