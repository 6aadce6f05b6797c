/*
 * A HintTextField with no added behaviour that differs only by naming HintExpTextAreaFieldView as
 * its view type.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(HintExpTextAreaFieldView))]
    public class HintExpTextAreaField : HintTextField
    {
        public HintExpTextAreaField()
        {
        }
    }
}
