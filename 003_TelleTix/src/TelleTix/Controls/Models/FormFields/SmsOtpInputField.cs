/*
 * An InputField with no added members, tagged with SmsOtpInputFieldView as its view type.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(SmsOtpInputFieldView))]
    public class SmsOtpInputField : InputField
    {
        public SmsOtpInputField()
        {
        }
    }
}
