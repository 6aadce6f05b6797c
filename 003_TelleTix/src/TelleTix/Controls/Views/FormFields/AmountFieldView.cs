/*
 * Builds an amount entry field: a caption bound to "Label", a row holding a numeric input and,
 * when styling enables it, a validation image, then a hint and a validation element, added to
 * Children in that order.
 */
using Xamarin.Forms;
using App.Core.Controls;
using TelleTix;
using TelleTix.Controls.Views;
using static TelleTix.GuiHelper;

namespace TelleTix.Controls.Views.FormFields
{
    public class AmountFieldView : FieldViewBase
    {
        public AmountFieldView()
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

            Children.Add(input);

            Children.Add(CreateHint(false));
            Children.Add(CreateValidation());
        }
    }
}
