using Xamarin.Forms;

namespace TelleTix.Pages
{
	/// <summary>
	/// Lays the page content and the floating button and menu over it, each over the whole page;
	/// the button and menu place themselves inside through their own options and padding.
	/// </summary>
	public class FabAbsoluteLayout : AbsoluteLayout
	{
		public FabAbsoluteLayout(params View[] children)
		{
			foreach (var child in children)
			{
				Children.Add(child, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
			}
		}
	}
}
