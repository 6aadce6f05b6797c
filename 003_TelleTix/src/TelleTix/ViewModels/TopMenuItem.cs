using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A button of the top toolbar: text, icon and command, with change notification so the bar
	/// follows a new icon.
	/// </summary>
	public class TopMenuItem : MenuItem
	{
	}
}
