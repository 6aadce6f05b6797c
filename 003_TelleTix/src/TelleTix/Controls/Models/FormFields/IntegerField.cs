/*
 * A string form field with no added members, tagged with IntegerFieldView as its view type.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(IntegerFieldView))]
    public class IntegerField : StringFormInputField
    {
        public IntegerField()
        {
        }
    }
}
