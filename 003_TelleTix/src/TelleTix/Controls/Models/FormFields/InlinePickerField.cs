/*
 * A PickerField with no added members, tagged with InlinePickerFieldView as its view type.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(InlinePickerFieldView))]
    public class InlinePickerField : PickerField
    {
        public InlinePickerField()
        {
        }
    }
}
