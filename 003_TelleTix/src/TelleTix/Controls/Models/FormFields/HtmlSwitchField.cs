/*
 * A boolean form field with no added members, tagged with HtmlSwitchFieldView as its view type.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(HtmlSwitchFieldView))]
    public class HtmlSwitchField : FormInputField<bool>
    {
        public HtmlSwitchField()
        {
        }
    }
}
