/*
 * Shows a numeric amount input with two hint buttons in the same row, showing the minimum and
 * maximum amounts separated by a dash. Pressing a hint button runs the field's set-min or set-max
 * command. The whole hint group can be hidden through HintVisible.
 */
using Xamarin.Forms;
using TelleTix.Controls.Models.FormFields;
using App.Core.Controls;
using static TelleTix.GuiHelper;

namespace TelleTix.Controls.Views.FormFields
{
    public class HintedAmountFieldView : TelleTix.Controls.Views.FieldViewBase
    {
        public HintedAmountFieldView()
        {
            // Label
            var label = CreateLabel();
            label.SetBinding(Xamarin.Forms.Label.TextProperty, nameof(HintedAmountField.Label));
            Children.Add(label);

            var btnMin = new HintTextButton();
            // The format "{0:0.##}" drops unneeded decimals and rounds to two places. For example,
            // 10 shows as "10", 12.5 as "12.5" and 3.14159 as "3.14".
            btnMin.SetBinding(Xamarin.Forms.Button.TextProperty, nameof(HintedAmountField.MinAmount), stringFormat: "{0:0.##}");
            // Both hint buttons follow Enabled, so they cannot be pressed while the field is
            // disabled.
            btnMin.SetBinding(Xamarin.Forms.Button.IsEnabledProperty, nameof(HintedAmountField.Enabled));
            btnMin.SetBinding(Xamarin.Forms.Button.CommandProperty, nameof(HintedAmountField.SetMinAmountCommand));

            var label1 = new Xamarin.Forms.Label
            {
                Text = "-",
                FontSize = 14,
                VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
                TextColor = Colors.FormLabelFontColor,
                FontFamily = Styling.FontFamily
            };

            var btnMax = new HintTextButton();
            btnMax.SetBinding(Xamarin.Forms.Button.TextProperty, nameof(HintedAmountField.MaxAmount), stringFormat: "{0:0.##}");
            btnMax.SetBinding(Xamarin.Forms.Button.IsEnabledProperty, nameof(HintedAmountField.Enabled));
            btnMax.SetBinding(Xamarin.Forms.Button.CommandProperty, nameof(HintedAmountField.SetMaxAmountCommand));

            // Hints
            var hintStack = new HorizontalStack(btnMin, label1, btnMax)
            {
                HorizontalOptions = Xamarin.Forms.LayoutOptions.End,
                Margin = LeftSpacing
            };
            hintStack.SetLegacySpacing();
            // Hiding the hint group leaves the input and the optional validation image in place in
            // the row.
            hintStack.SetBinding(Xamarin.Forms.View.IsVisibleProperty, nameof(HintedAmountField.HintVisible));


            // Input
            var boxInput = new HorizontalStack(CreateNumericInput());
            if (Styling.UseFieldValidationImage)
            {
                boxInput.Add(CreateValidationImage(true));
            }

            
            // Items appear in the order they are added: the input, then the validation image if
            // styling enables it, then the hints at the end.
            boxInput.Add(hintStack);

            Children.Add(boxInput);
            Children.Add(CreateHint(false, true));
            Children.Add(CreateValidation());
        }
    }
}
