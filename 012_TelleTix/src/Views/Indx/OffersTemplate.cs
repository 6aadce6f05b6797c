/*
 * Data template whose factory builds a new TradesListItemCell on each call.
 */
using TelleTix.Cells;
using Xamarin.Forms;

namespace TelleTix.Views.Indx
{
	public class OffersTemplate : DataTemplate
	{
		public OffersTemplate () : base (() => new TradesListItemCell ())
		{
		}
	}
}
