using Xamarin.Forms;

namespace App.Core.Fonts
{
	/// <summary>
	/// An icon drawn from a glyph of an icon font, as the app's font helpers build them.
	/// </summary>
	public class MyFontImageSource : FontImageSource
	{
	}
}
