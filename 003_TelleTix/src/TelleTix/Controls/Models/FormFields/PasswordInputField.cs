/*
 * An InputField with no added members, tagged with PasswordInputFieldView as its view type;
 * masking still follows IsPassword.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(PasswordInputFieldView))]
    public class PasswordInputField : InputField
    {
        public PasswordInputField()
        {
        }
    }
}
