/*
 * Builds a tappable form field view: a label shows formatted text from the bound model's Value
 * inside an alert hint wrapper. The wrapper's horizontal placement is bound, and tapping the label
 * runs the model's TapCommand.
 */
using TelleTix.Controls.Models.FormFields;
using TelleTix.Controls.Views;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields {
    public class AlertTappableFieldView : FieldViewBase {
        protected Label Text { get; set; }

        public AlertTappableFieldView() {
            Text = new Label { FontFamily = Styling.FontFamily };
            // nameof(TextAlignment) yields the string "TextAlignment", so the source property must
            // carry that name rather than one declared on AlertTappableField.
            Text.SetBinding(Label.HorizontalTextAlignmentProperty, nameof(TextAlignment));
            Text.SetBinding(Label.FormattedTextProperty, nameof(AlertTappableField.Value));
            Text.SetBinding(Label.FontSizeProperty, nameof(AlertTappableField.TextSize));
            Text.SetBinding(Label.TextColorProperty, nameof(AlertTappableField.TextColor));

            var alertWrapper = new AlertHintWrapper(Text);
            alertWrapper.SetBinding(HorizontalOptionsProperty, nameof(AlertTappableField.HorizontalAlignment));

            var tapRecognizer = new TapGestureRecognizer();
            tapRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, nameof(AlertTappableField.TapCommand));
            Text!.GestureRecognizers.Add(tapRecognizer);
            Children.Add(alertWrapper);
        }
    }
}
