/*
 * Builds a labelled text input row followed by a hint and a validation message. A text button at
 * the row's end takes its text, command, enabled state and visibility from the field model.
 */
using App.Core.Controls;
using App.Core.Extensions;
using Resx;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class HintedInputFieldView : FieldViewBase
    {
        public HintedInputFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, "Label");
            Children.Add(label);

            var btn = new HintTextButton { HorizontalOptions = LayoutOptions.End };
            btn.SetBinding(Button.TextProperty, "ButtonText");
            btn.SetBinding(IsEnabledProperty, "Enabled");
            btn.SetBinding(Button.CommandProperty, "ButtonCommand");
            btn.SetBinding(IsVisibleProperty, "ButtonVisible");

            // The row holds the input, then the validation image when styling enables it, then the
            // button, so the button always sits last.
            var stack = new HorizontalStack(CreateTextInput());
            if (TelleTix.GuiHelper.Styling.UseFieldValidationImage)
            {
                stack.Add(CreateValidationImage());
            }
            stack.Add(btn);

            Children.Add(stack);

            Children.Add(CreateHint(false, true));

            Children.Add(CreateValidation());
        }
    }
}
