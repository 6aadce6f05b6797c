/*
 * Builds the same amount field as a caption, numeric input row, hint and validation, but also
 * appends a button to the input row. The button's text, enabled state and command come from the
 * binding context's "ButtonText", "Enabled" and "ButtonCommand" properties.
 */
using App.Core.Controls;
using TelleTix;
using TelleTix.Controls;
using TelleTix.Controls.Views;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class ButtonAmountFieldView : FieldViewBase
    {
        public ButtonAmountFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Xamarin.Forms.Label.TextProperty, "Label");
            Children.Add(label);

            var numInput = CreateNumericInput();

            var input = new HorizontalStack(numInput);

            if (Styling.UseFieldValidationImage)
            {
                input.Add(CreateValidationImage());
            }

            var button = new HintTextButton();
            button.SetBinding(Xamarin.Forms.Button.TextProperty, "ButtonText");
            button.SetBinding(VisualElement.IsEnabledProperty, "Enabled");
            button.SetBinding(Xamarin.Forms.Button.CommandProperty, "ButtonCommand");

            var buttonStack = new HorizontalStack(button)
            {
                HorizontalOptions = LayoutOptions.End,
                Margin = LeftSpacing
            };

            // Visibility is bound on the wrapping stack, not on the button, so "ButtonVisible"
            // hides the end-aligned container with its left margin along with the button.
            buttonStack.SetBinding(IsVisibleProperty, "ButtonVisible");

            input.Children.Add(buttonStack);
            

            Children.Add(input);

            Children.Add(CreateHint(false));
            Children.Add(CreateValidation());
        }
    }
}
