using Android.Widget;
using Xamarin.Forms.Platform.Android;
using static TelleTix.GuiHelper;

namespace App.Droid.Renderers
{
    public partial class MySearchBarRenderer
    {
        /// <summary>
        /// Tints the magnifier icon with the search bar's placeholder colour, or the theme's
        /// placeholder colour while the bar has none.
        /// </summary>
        private void SetIconColor()
        {
            var iconId = Resources.GetIdentifier("android:id/search_mag_icon", null, null);
            var color = Element.PlaceholderColor.IsDefault ? Colors.PlaceholderColor : Element.PlaceholderColor;
            (Control.FindViewById(iconId) as ImageView)?.SetColorFilter(color.ToAndroid());
        }
    }
}
