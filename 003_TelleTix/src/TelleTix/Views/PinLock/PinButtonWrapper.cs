/*
 * Frame around an ImagePinButton that matches its colour and corners and adds a touch effect,
 * pressed colour and command.
 */
using TelleTix.Core;
using Xamarin.Forms;

namespace TelleTix.Views.PinLock
{
	public class PinButtonWrapper : Frame
	{
		private PinButtonWrapper(global::App.PinControlStyle style, View inner)
		{
			HasShadow = false;
			BackgroundColor = style.ButtonBackgroundColor;
			Padding = 0;
			CornerRadius = 30;
			Content = inner;
		}

		public PinButtonWrapper(global::App.PinControlStyle style, ImagePinButton inner, string cmd) : this(style, (View)inner)
		{
			TouchEffectHelper.AddTouchEffect(this, style.ButtonBackgroundColor, style.ButtonPressedColor, cmd, allwaysActive: false);
		}
	}
}
