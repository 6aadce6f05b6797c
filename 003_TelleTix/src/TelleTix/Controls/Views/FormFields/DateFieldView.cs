/*
 * Shows a date field: a label bound to Label, then the input from CreateDateInput with an optional
 * validation image beside it, then hint and validation views.
 */
using Xamarin.Forms;
using TelleTix.Controls.Models.FormFields;
using App.Core.Controls;
using static TelleTix.GuiHelper;

namespace TelleTix.Controls.Views.FormFields
{
    public class DateFieldView : TelleTix.Controls.Views.FieldViewBase
    {
        public DateFieldView()
        {
            // Label
            var label = CreateLabel();
            label.SetBinding(Xamarin.Forms.Label.TextProperty, nameof(DateField.Label));
            Children.Add(label);

            // Input
            var stackWithValidationImg = new HorizontalStack(CreateDateInput());
            // The image is added only when styling turns field validation images on, so the input
            // may sit alone in the row.
            if (Styling.UseFieldValidationImage)
            {
                stackWithValidationImg.Add(CreateValidationImage(true));
            }
            
            Children.Add(stackWithValidationImg);
            Children.Add(CreateHint(false, true));
            Children.Add(CreateValidation());
        }
    }
}
