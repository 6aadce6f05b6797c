/*
 * Bar styles; BlackOpaque equals Black, both 1, and BlackTranslucent is 2.
 */
namespace Plugin.Media.Abstractions
{
	public enum MultiPickerBarStyle
	{
		Default,
		Black,
		BlackTranslucent,
		BlackOpaque = Black
	}
}
