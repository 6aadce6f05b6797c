/*
 * Two modal styles; FullScreen is 0 and is therefore the default.
 */
namespace Plugin.Media.Abstractions
{
    public enum MediaPickerModalPresentationStyle
    {
        FullScreen,
        OverFullScreen
    }
}
