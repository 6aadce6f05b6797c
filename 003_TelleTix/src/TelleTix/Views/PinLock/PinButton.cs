/*
 * Text PIN key with a fixed font size of 30 and styled colours, which AutoFitFontSizeEffect may
 * adjust to fit.
 */
using App.Effects;
using Xamarin.Forms;

namespace TelleTix.Views.PinLock
{
	public class PinButton : Button
	{
		public PinButton(global::App.PinControlStyle style)
		{
			BorderWidth = 0;
			CornerRadius = 30;
			FontSize = 30;
			FontFamily = GuiHelper.Styling.FontFamily;
			TextColor = style.ButtonTextColor;
			BackgroundColor = style.ButtonBackgroundColor;
			BorderColor = style.ButtonTextColor;
			HorizontalOptions = LayoutOptions.CenterAndExpand;
			VerticalOptions = LayoutOptions.CenterAndExpand;
			Padding = 0;

			Effects.Add(new AutoFitFontSizeEffect());
		}
	}
}
