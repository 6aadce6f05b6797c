/*
 * A HintTextField with no added behaviour that differs only by naming HintTabbableTextFieldView as
 * its view type.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(HintTabbableTextFieldView))]
    public class HintTabbableTextField : HintTextField
    {
        public HintTabbableTextField()
        {
        }
    }
}
