/*
 * Boolean form input tagged to render through CheckBoxFieldView, with all value and validation
 * logic inherited.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(CheckBoxFieldView))]
    public class CheckBoxField : FormInputField<bool>
    {
        public CheckBoxField()
        {
        }
    }
}
