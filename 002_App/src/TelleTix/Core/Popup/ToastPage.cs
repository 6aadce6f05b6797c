/*
 * Shows a text toast as a popup: a rounded, slightly translucent frame centered near the bottom of
 * the screen. The toast ignores touches, so input passes through to the page beneath. The back
 * button cannot dismiss it.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Resx;

namespace TelleTix.Core.Popup
{
	public class ToastPage : PopupPage
	{
		protected override bool OnBackButtonPressed()
		{
			// Returning true consumes the back press, so the toast stays open.
			return true;
		}

		public ToastPage(string text, Color bg, Color textColor, Action tap = null)
		{
			BackgroundColor = Color.Transparent;
			CloseWhenBackgroundIsClicked = false;
			BackgroundInputTransparent = true;
			InputTransparent = true;

			var label = new Label
			{
				FontSize = 16,
				FontFamily = GuiHelper.Styling.ToastFontFamily,
				TextColor = textColor,
				Text = text,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};

			// The same value sets both padding and corner radius, so the label sits inside a
			// rounded frame with 16-unit curves.
			int padding = 16;
			var frame = new Frame
			{
				Padding = padding,
				Content = label,
				HasShadow = false,
				CornerRadius = padding,
				BackgroundColor = bg.MultiplyAlpha(0.9),
				IsClippedToBounds = true,
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions = LayoutOptions.Center,
				Margin = new Thickness(30, 0, 30, 100),
				InputTransparent = true
			};

			Content = frame;
		}
	}
}
