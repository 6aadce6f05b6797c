/*
 * Form field model that inherits everything from HtmlTextOnlyField and only swaps its view for
 * AlertHtmlTextOnlyFieldView.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{

    [InputViewTypeAttribite(typeof(AlertHtmlTextOnlyFieldView))]
    public class AlertHtmlTextOnlyField : HtmlTextOnlyField
    {
        public AlertHtmlTextOnlyField() { }
    }
}
