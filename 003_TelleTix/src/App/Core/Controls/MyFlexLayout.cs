using Xamarin.Forms;

namespace App.Core.Controls
{
	/// <summary>
	/// The flex layout the app's rows of buttons and tiles use.
	/// </summary>
	public class MyFlexLayout : FlexLayout
	{
	}
}
