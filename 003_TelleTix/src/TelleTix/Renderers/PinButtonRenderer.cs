/*
 * Gives PinButton on Android a rounded background in its own colour with a touch ripple, and
 * clears the button's state list animator. The ripple is light grey on white buttons; otherwise it
 * is the background colour at 0.2 luminosity. An exception from either step is swallowed.
 */
using System;
using Android.Animation;
using Android.Content.Res;
using Android.Graphics.Drawables;
using TelleTix.Views.PinLock;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ButtonRenderer = Xamarin.Forms.Platform.Android.FastRenderers.ButtonRenderer;

[assembly: ExportRenderer(typeof(PinButton), typeof(TelleTix.Renderers.PinButtonRenderer))]
namespace TelleTix.Renderers
{
	public class PinButtonRenderer : ButtonRenderer
	{
		public PinButtonRenderer(Android.Content.Context context)
			: base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
		{
			base.OnElementChanged(e);

			var btn = Element;
			var uv = new PaintDrawable(btn.BackgroundColor.ToAndroid());
			uv.SetCornerRadius((float)btn.CornerRadius * 4);
			// The corner radius passed to the drawable is four times the element's CornerRadius.
			var lh = btn.BackgroundColor == Xamarin.Forms.Color.White
				? Xamarin.Forms.Color.LightGray
				: btn.BackgroundColor.WithLuminosity(.2);
			try
			{
				var ll = new RippleDrawable(ColorStateList.ValueOf(lh.ToAndroid()), uv, null);
				Control.SetBackground(ll);
			}
			catch (Exception ex)
			{
			}

			try
			{
				Control.StateListAnimator = null;
			}
			catch (Exception ex)
			{
			}
		}
	}
}
