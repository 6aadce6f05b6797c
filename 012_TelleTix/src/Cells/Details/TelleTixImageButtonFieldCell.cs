/*
 * Lays out a bound button row for detail lists: a padded vertical stack holds a rounded,
 * shadowless Frame whose background and border colours come from the binding context. A touch
 * effect gets the form-submit and pressed colours and the "Command" property name. Inside, a
 * centred horizontal row shows a 30-unit icon bound to ImagePath beside a label bound to Label,
 * FontFamily and TextColor. TelleTixImageButtonFieldCell wraps the view as a ViewCell for list and
 * table use.
 */
using Xamarin.Forms;
using App.Core.Controls;
using TelleTix.Core;
using TelleTix.Core.Theming;

namespace TelleTix.Cells.Details
{
	public class TelleTixImageButtonFieldView : VerticalStack
	{
		public TelleTixImageButtonFieldView() : base()
		{
			Padding = new Xamarin.Forms.Thickness(20, 10);
			Add(Create());
		}

		private static Xamarin.Forms.View Create()
		{
			var result = new Xamarin.Forms.Frame()
				{
					VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
					HasShadow = false,
					CornerRadius = (float)GuiHelper.Styling.FormButtonCornerRadius,
				};
			result.Content = new InnerLayout();
			result.SetBinding(Xamarin.Forms.VisualElement.BackgroundColorProperty, "BackgroundColor");
			result.SetBinding(Xamarin.Forms.Frame.BorderColorProperty, "BorderColor");
			// Both colours are read from GuiHelper once, when the view is built, so later theme
			// changes do not reach an existing cell.
			result.AddTouchEffect(GuiHelper.Colors.GetAppSpecific().FormSubmitButtonBackground,
							   GuiHelper.Colors.GetAppSpecific().FabPressedColor,
							   "Command",
							   1,
							   native: true);
			result.Padding = 10;
			return result;
		}

		class InnerLayout : HorizontalStack
		{
			public InnerLayout()
			{
				SetSpacing(10);
				HorizontalOptions = Xamarin.Forms.LayoutOptions.Center;
				var imageSize = 30;
				var icon = new Xamarin.Forms.Image
				{
					WidthRequest = imageSize,
					HeightRequest = imageSize,
					VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
					HorizontalOptions = Xamarin.Forms.LayoutOptions.Center
				};
				icon.SetBinding(Xamarin.Forms.Image.SourceProperty, "ImagePath");

				var text = new Xamarin.Forms.Label
				{
					Margin = new Xamarin.Forms.Thickness(0, 0, 0, 0),
					TextColor = GuiHelper.Colors.FormButtonText,
					FontSize = GuiHelper.Styling.FormButtonFontSize,
					VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
					VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center,
					HorizontalOptions = Xamarin.Forms.LayoutOptions.Center
				};
				text.SetBinding(Xamarin.Forms.Label.FontFamilyProperty, "FontFamily");
				text.SetBinding(Xamarin.Forms.Label.TextProperty, "Label");
				// Once a bound value arrives, this binding replaces the FormButtonText colour set
				// above.
				text.SetBinding(Xamarin.Forms.Label.TextColorProperty, "TextColor");

				Add(icon);
				Add(text);
			}
		}
	}

	public class TelleTixImageButtonFieldCell : Xamarin.Forms.ViewCell
	{
		public TelleTixImageButtonFieldCell() : base()
		{
			View = new TelleTixImageButtonFieldView();
		}
	}
}
