using Xamarin.Forms;

namespace TelleTix.Views.Layout
{
	/// <summary>
	/// The app's root page: the menu drawer beside the detail navigation.
	/// </summary>
	public abstract class LayoutPageBase : FlyoutPage
	{
		/// <summary>
		/// Closes the menu drawer, as after the user picks a menu entry.
		/// </summary>
		public void HideMenu()
		{
			IsPresented = false;
		}
	}
}
