/*
 * A tappable list cell whose whole content is a GroupHeaderView.
 */
using TelleTix.Cells;
using Xamarin.Forms;

namespace TelleTix.Views.Correspondents
{
	public class CorrGroupHeaderCell : TappableViewCell
	{
		public CorrGroupHeaderCell()
		{
			SetView(new GroupHeaderView());
		}
	}
}
