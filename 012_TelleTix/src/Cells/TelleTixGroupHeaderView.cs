/*
 * A group header view with padding of 20 left and right, 18 top and 8 bottom, and a cell that
 * hosts it.
 */
using Xamarin.Forms;
using TelleTix;

namespace TelleTix.Cells
{
    public class TelleTixGroupHeaderView : GroupHeaderView
	{
        public TelleTixGroupHeaderView () : base(new Thickness(20, 18, 20, 8))
        {
        }
    }

    public class TelleTixGroupHeaderCell : CellForView<TelleTixGroupHeaderView>
    {
    }
}
