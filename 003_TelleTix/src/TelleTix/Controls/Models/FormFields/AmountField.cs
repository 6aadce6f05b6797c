/*
 * String input field with trimmed Value and no extra state, tagged to render through
 * AmountFieldView.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(AmountFieldView))]
    public class AmountField : StringFormInputField
    {
        public AmountField()
        {
        }
    }
}
