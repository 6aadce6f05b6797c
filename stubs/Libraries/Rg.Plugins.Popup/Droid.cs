// Stand-in for Rg.Plugins.Popup's Android part: the init call and the popup page renderer base.
using Android.App;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        /// <summary>The popup stack needs no activity here: pages are kept by PopupNavigation.</summary>
        public static void Init(Activity activity)
        {
        }
    }
}

namespace Rg.Plugins.Popup.Droid.Renderers
{
    /// <summary>Draws a popup page over the activity; layout is the base renderer's.</summary>
    public class PopupPageRenderer : VisualElementRenderer<Page>
    {
        public PopupPageRenderer(Context context) : base(context)
        {
        }
    }
}
