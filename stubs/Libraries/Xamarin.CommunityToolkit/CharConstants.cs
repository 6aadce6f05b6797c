// Stand-in for the holder of a hidden string that 012's TelsaNex bid rows read as their icon
// font's name (CharConstants.S_64()). The string is hidden from readers in the code, so it is
// not decoded here and no text stands in for it: no font is named, and the rows' icons keep
// the label's default font.
namespace Xamarin.CommunityToolkit.Helpers
{
	public static class CharConstants
	{
		public static string S_64() => null;
	}
}
