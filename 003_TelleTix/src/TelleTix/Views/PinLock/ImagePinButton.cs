/*
 * Image-only PIN key that is centred and padded to 0, with both its background and border set to
 * the style's button background colour.
 */
using App.Controls;

namespace TelleTix.Views.PinLock
{
	public class ImagePinButton : SimpleImageButton
	{
		public ImagePinButton(global::App.PinControlStyle style, double btnSize, double imgSize) : base(btnSize, imgSize)
		{
			HorizontalOptions = Xamarin.Forms.LayoutOptions.CenterAndExpand;
			VerticalOptions = Xamarin.Forms.LayoutOptions.CenterAndExpand;
			Padding = 0;
			BackgroundColor = style.ButtonBackgroundColor;
			BorderColor = style.ButtonBackgroundColor;
			CornerRadius = 30;
		}
	}
}
