using Xamarin.Forms;

namespace TelleTix.Controls
{
	/// <summary>
	/// A thin line between list parts in the given colour; the caller sets its width or height.
	/// </summary>
	public class ListItemSeparator : BoxView
	{
		public ListItemSeparator(Color color)
		{
			Color = color;
		}
	}
}
