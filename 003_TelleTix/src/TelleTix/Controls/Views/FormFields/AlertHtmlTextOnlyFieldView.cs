/*
 * Builds a form field view that shows HTML-formatted text inside an alert hint wrapper. The text,
 * font size, text color and horizontal alignment are all bound to the view's binding context,
 * using property names from AlertHtmlTextOnlyField.
 */
using TelleTix.Controls.Models.FormFields;
using LabelHtml.Forms.Plugin.Abstractions;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields {
    public class AlertHtmlTextOnlyFieldView : FieldViewBase {

        public AlertHtmlTextOnlyFieldView(){
            var textLabel = new HtmlLabel {
                VerticalOptions = LayoutOptions.Center,
                LinkColor = Colors.PageHintLinkColor,
                AndroidListIndent = 0,
                VerticalTextAlignment = TextAlignment.Center,
                FontFamily = Styling.FontFamily,
                LineHeight = 1,
            };

            // nameof(Label) yields the literal path "Label", so the bound model must expose a
            // property with that name to supply the HTML text.
            textLabel.SetBinding(Label.TextProperty, nameof(Label));
            textLabel.SetBinding(Label.FontSizeProperty, nameof(AlertHtmlTextOnlyField.FontSize));
            textLabel.SetBinding(Label.TextColorProperty, nameof(AlertHtmlTextOnlyField.TextColor));
            textLabel.SetBinding(Label.HorizontalTextAlignmentProperty, nameof(AlertHtmlTextOnlyField.HorizontalTextAlignment));

            Children.Add(new AlertHintWrapper(textLabel));
        }
    }
}
