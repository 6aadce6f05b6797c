/*
 * A rounded, shadowless frame acting as a button, with an image and a bold label side by side.
 * Image, Text, TextColor, BackgroundColor and Command are all bound to the binding context, and
 * tapping anywhere on the frame runs the bound Command.
 */
using Xamarin.Forms;
using App.Core.Controls;
using static TelleTix.GuiHelper;

namespace TelleTix.Controls
{
	public class CustomImageButton : Xamarin.Forms.Frame
	{
		/// <summary>
		/// Holds a 30-unit image and a label in a centered row, 10 units apart.
		/// </summary>
		class InnerLayout : HorizontalStack
		{
			public InnerLayout()
			{
				SetSpacing(10);
				HorizontalOptions = Xamarin.Forms.LayoutOptions.Center;


				var imageSize = 30;

				var image = new Xamarin.Forms.Image
				{
					WidthRequest = imageSize,
					HeightRequest = imageSize,
					VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
					HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
				};

				image.SetBinding(Xamarin.Forms.Image.SourceProperty, "Image");


				// The 3-unit top margin shifts the text down slightly. The default TextColor is
				// replaced once the TextColor binding resolves.
				var text = new Xamarin.Forms.Label
				{
					Margin = new Xamarin.Forms.Thickness(0,3,0,0),
					TextColor = Colors.EnabledButtonTextColor,
					FontSize = Styling.ChatTextFontSize,
					FontFamily = TelleTixFonts.FontFamilyBold,
					VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
					HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
					VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center
				};

				text.SetBinding(Xamarin.Forms.Label.TextProperty, "Text");
				text.SetBinding(Xamarin.Forms.Label.TextColorProperty, "TextColor");

				Add(image);
				Add(text);
			}
		}

		public CustomImageButton() : base()
		{
			VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
			HasShadow = false; 
			CornerRadius = 10;
			Padding = new Xamarin.Forms.Thickness(15, 10);

			// The frame's own BackgroundColor is bound, so the binding context supplies the
			// button's fill.
			this.SetBinding(Xamarin.Forms.Frame.BackgroundColorProperty, "BackgroundColor");

			Content = new InnerLayout();

			// A tap gesture is used instead of a Button control, so a tap anywhere on the frame,
			// padding included, invokes Command.
			var tapGesture = new Xamarin.Forms.TapGestureRecognizer();
			tapGesture.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandProperty, "Command");
			GestureRecognizers.Add(tapGesture);
		}
	}
}
