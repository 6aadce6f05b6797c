/*
 * Shows text bound to "Value", indented 10 units inside a stack, with its horizontal alignment
 * bound to "TextAlignment". Tapping the text runs "TapCommand".
 */
using App.Core.Controls;
using TelleTix.Controls.Views;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class TappableLabelFieldView : FieldViewBase
    {
        protected Label Text { get; set; }

        public TappableLabelFieldView()
        {
            Text = new Label
            {
                FontSize = Styling.FormTextSize,
                TextColor = Colors.TextColor,
                FontFamily = Styling.FontFamily
            };

            Text.SetBinding(Label.HorizontalTextAlignmentProperty, "TextAlignment");

            Text.SetBinding(Label.FormattedTextProperty, "Value");

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");
            // The recognizer is on the text label itself, so taps on the stack's padding do not
            // trigger the command.
            Text.GestureRecognizers.Add(tap);

            var stack = new VerticalStack(Text);
            stack.Padding = new Thickness(10, 0, 0, 0);
            
            Children.Add(stack);
        }

    }
}
