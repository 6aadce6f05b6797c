/*
 * Registers a fast frame renderer for every Forms Frame and adds the handle constructor
 * Xamarin.Android uses to wrap an existing Java instance.
 */
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Frame), typeof(TelleTix.Renderers.FixedFrameRenderer))]

namespace TelleTix.Renderers
{
    using Android.Content;
    using Android.Runtime;
    using Xamarin.Forms.Platform.Android.FastRenderers;

    public class FixedFrameRenderer : FrameRenderer
    {
        public FixedFrameRenderer(Context context) : base(context)
        {
        }

        public FixedFrameRenderer(System.IntPtr handle, JniHandleOwnership transfer)
        {
        }
    }
}
