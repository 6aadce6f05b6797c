/*
 * A PickerField with no added members, tagged with PopupPickerFieldView as its view type.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(PopupPickerFieldView))]
    public class PopupPickerField : PickerField
    {
        public PopupPickerField()
        {
        }
    }
}
