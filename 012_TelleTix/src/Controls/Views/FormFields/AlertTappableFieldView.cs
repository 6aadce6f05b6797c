/*
 * Builds a field view from one label whose formatted text, alignment, font size and color bind to
 * binding-context properties named after this view's members. The label sits inside an
 * AlertHintWrapper, and a tap on the label runs the context's TapCommand.
 */
using static TelleTix.GuiHelper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TelleTix.Controls.Views.FormFields
{
	public class AlertTappableFieldView : FieldViewBase
	{
		protected Label Text
		{
			get;
			set;
		}
		
		public AlertTappableFieldView()
		{
			Text = new Label()
			{
				FontFamily = Styling.FontFamily,
			};

			Text.SetBinding(Label.HorizontalTextAlignmentProperty, 
				nameof(AlertTappableFieldView.TextAlignment));

			// Value goes to FormattedText rather than Text, so the bound value must be formatted
			// text.
			Text.SetBinding(Label.FormattedTextProperty,
				nameof(AlertTappableFieldView.Value));

			Text.SetBinding(Label.FontSizeProperty,
				nameof(AlertTappableFieldView.TextSize));

			Text.SetBinding(Label.TextColorProperty,
				nameof(AlertTappableFieldView.TextColor));

			var wrapper = new AlertHintWrapper(Text);

			wrapper.SetBinding(AlertHintWrapper.HorizontalOptionsProperty,
				nameof(AlertTappableFieldView.HorizontalAlignment));

			var tapGestureRecognizer = new TapGestureRecognizer();

			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
				nameof(AlertTappableFieldView.TapCommand));

			// The recognizer is attached to the label, not to the wrapper.
			Text.GestureRecognizers.Add(tapGestureRecognizer);

			Children.Add(wrapper);
		}
	}
}
