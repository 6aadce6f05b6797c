/*
 * Renders ChatFrame on the fast frame renderer with optional per-corner radii and a custom shadow
 * elevation. Both are applied when an element is attached and again when the matching bindable
 * property changes.
 */
using Android.Content;
using Android.Graphics.Drawables;
using App.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.FastRenderers;

[assembly: Xamarin.Forms.ExportRenderer(typeof(App.Controls.ChatFrame), typeof(TelleTix.Renderers.ChatFrameRenderer))]

namespace TelleTix.Renderers
{
    public class ChatFrameRenderer : Xamarin.Forms.Platform.Android.FastRenderers.FrameRenderer
    {
        // No custom renderer can exist without this constructor
        public ChatFrameRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
            base.OnElementChanged(e);

            UpdateElevation();

            SetCorners();
        }

        private void SetCorners()
        {
            // Applies only when the native background is a GradientDrawable and a radius list is
            // set. The list is read as top-left, top-right, bottom-right, bottom-left, converted
            // to pixels, and must hold at least four values.
            if (Element is ChatFrame c && Background is GradientDrawable bg)
            {
                var list = c.CornersRadiuses;
                if (list != null)
                {
                    bg.SetCornerRadius(0);

                    float tl = Context.ToPixels(list[0]);
                    float tr = Context.ToPixels(list[1]);
                    float br = Context.ToPixels(list[2]);
                    float bl = Context.ToPixels(list[3]);

                    // The array takes an x and a y radius for each corner in the same order, so
                    // each value appears twice; for example, radii 8, 8, 0, 8 give a square
                    // bottom-right corner.
                    bg.SetCornerRadii(new float[8] { tl, tl, tr, tr, br, br, bl, bl });
                }
            }
        }

        private void UpdateElevation()
        {
            // Sets elevation only for a shadowed frame whose ShadowSize differs from the
            // property's default; otherwise the base renderer's elevation stays.
            if (Element is ChatFrame f && f.HasShadow 
                && f.ShadowSize != (float)ChatFrame.ShadowSizeProperty.DefaultValue)
            {
                CardElevation = f.ShadowSize;
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == ChatFrame.ShadowSizeProperty.PropertyName)
            {
                UpdateElevation();
                return;
            }

            // Runs after the base has handled the corner radius change, so the shadow size and
            // per-corner radii are applied on top of its result.
            if (e.PropertyName == ChatFrame.CornerRadiusProperty.PropertyName)
            {
                UpdateElevation();
                SetCorners();
                return;
            }

            if (e.PropertyName == ChatFrame.CornersRadiusesProperty.PropertyName)
            {
                SetCorners();
                return;
            }
        }
    }
}
