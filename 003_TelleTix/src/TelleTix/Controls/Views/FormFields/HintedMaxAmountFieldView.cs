/*
 * Labelled numeric input for an amount, with a button that shows the model's MaxAmount and runs
 * SetMaxAmountCommand, followed by a hint and a validation message.
 */
using App.Core.Controls;
using App.Core.Extensions;
using Resx;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class HintedMaxAmountFieldView : FieldViewBase
    {
        public HintedMaxAmountFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, "Label");
            Children.Add(label);

            var btn = new HintTextButton();
            // The resource label is joined to a format that prints up to ten decimals without
            // trailing zeros, so a MaxAmount of 12.50 shows as the label, a space and 12.5.
            btn.SetBinding(Button.TextProperty, "MaxAmount", stringFormat: SR.AmountField_Max + " {0:0.##########}");
            btn.SetBinding(IsEnabledProperty, "Enabled");
            btn.SetBinding(Button.CommandProperty, "SetMaxAmountCommand");

            // Visibility follows HintVisible on this wrapper, not on the button, which keeps its
            // own Enabled binding.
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
