/*
 * A TextAreaField, shown with TextAreaFieldView, whose Value setter runs input through
 * ReplaceAllNewLinesWithSpace and then Trim before storing; null passes through as null.
 */
using App.Utils.Extensions;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{

    [InputViewTypeAttribite(typeof(TextAreaFieldView))]
    public class SingleLineTextAreaField : TextAreaField
    {
        public override string Value
        {
            get
            {
                return val;
            }

            set
            {
                SetProperty(ref val, value?.ReplaceAllNewLinesWithSpace()?.Trim());
            }
        }
    }
}
