/*
 * The basic string input model, tagged with InputFieldView, adding IsPassword for masked entry and
 * HorizontalTextAlignment; CvvField, HintedInputField, PasswordInputField and SmsOtpInputField
 * derive from it.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(InputFieldView))]
    public class InputField : StringFormInputField
    {
        private bool isPassword;
        /// <summary>
        /// Holds TextAlignment.Start, the enum's zero value, until set.
        /// </summary>
        private TextAlignment horizontalTextAlignment;

        public bool IsPassword
        {
            get { return isPassword; }
            set
            {
                SetProperty(ref isPassword, value);
            }
        }

        public TextAlignment HorizontalTextAlignment
        {
            get { return horizontalTextAlignment; }
            set
            {
                SetProperty(ref horizontalTextAlignment, value);
            }
        }
    }
}
