/*
 * Builds the CVV form field as a vertical run: a label bound to the model's Label, a row with a
 * text input bound to Value, then a hint and a validation message.
 */
using System.Diagnostics.CodeAnalysis;
using App.Core.Controls;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public class CvvFieldView : FieldViewBase
    {
        public CvvFieldView()
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, nameof(TelleTix.Controls.Models.FormFields.CvvField.Label));
            Children.Add(label);

            var stack = new HorizontalStack(CreateTextInput(nameof(TelleTix.Controls.Models.FormFields.CvvField.Value)));

            // The validation image is a global styling choice, so every field of this kind in the
            // app shows or omits it together.
            if (Styling.UseFieldValidationImage)
            {
                stack.Add(CreateValidationImage(true));
            }

            Children.Add(stack);

            var hint = CreateHint(false, true);
            Children.Add(hint);

            var validation = CreateValidation();
            Children.Add(validation);
        }
    }
}
