/*
 * Renders every Forms Label with guards. Property updates are skipped once the native control is
 * disposed, layout is skipped when the control is no longer alive, and Java exceptions during
 * layout are ignored.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using App.Droid.Extensions;
using TelleTix.Core.Logging;
using Xamarin.Forms.Platform.Android.FastRenderers;
using Android.OS;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Label), typeof(TelleTix.Renderers.FixedLabelRenderer))]

namespace TelleTix.Renderers
{
    public class FixedLabelRenderer : LabelRenderer
    {
        public FixedLabelRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Used by Xamarin.Android to wrap an existing Java instance of this renderer.
        /// </summary>
        public FixedLabelRenderer(System.IntPtr handle, JniHandleOwnership transfer)
        {
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null control counts as disposed, so no update reaches a missing view.
            if (Control?.IsDisposed() ?? true) return;

            base.OnElementPropertyChanged(sender, e);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            try
            {
                if (!Control.IsAlive()) return;

                base.OnLayout(changed, l, t, r, b);

            }
            catch (Java.Lang.Exception)
            {
            }
        }
    }
}
