// Stand-in for ZXing.Net.Mobile.Forms.Android's scanner renderer: the host has no camera, so
// the renderer has no preview to show.
using Xamarin.Forms.Platform.Android;

namespace ZXing.Net.Mobile.Forms.Android
{
    public class ZXingScannerViewRenderer : ViewRenderer<ZXingScannerView, global::Android.Views.View>
    {
        public ZXingScannerViewRenderer(global::Android.Content.Context context) : base(context)
        {
        }
    }
}
