/*
 * Same layout as the maximum-amount field: labelled numeric input, then a button bound to
 * MaxAmount and SetMaxAmountCommand, with hint and validation below.
 */
using App.Core.Controls;
using App.Core.Extensions;
using Resx;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class HintedOneAmountFieldView : FieldViewBase
    {
        public HintedOneAmountFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, "Label");
            Children.Add(label);

            var btn = new HintTextButton();
            // No prefix text: the button shows only the number, up to ten decimals with trailing
            // zeros dropped, so 3.0 shows as 3 and 0.25 as 0.25.
            btn.SetBinding(Button.TextProperty, "MaxAmount", stringFormat: "{0:0.##########}");
            btn.SetBinding(IsEnabledProperty, "Enabled");
            btn.SetBinding(Button.CommandProperty, "SetMaxAmountCommand");

            // HintVisible hides the whole wrapper, and with it the button.
            var btnstack = new HorizontalStack(btn) { HorizontalOptions = LayoutOptions.End, Margin = LeftSpacing };
            btnstack.SetBinding(IsVisibleProperty, "HintVisible");

            var stack = new HorizontalStack(CreateNumericInput());
            if (TelleTix.GuiHelper.Styling.UseFieldValidationImage)
            {
                stack.Add(CreateValidationImage());
            }
            stack.Add(btnstack);

            Children.Add(stack);
            Children.Add(CreateHint(false, true));
            Children.Add(CreateValidation());
        }
    }
}
