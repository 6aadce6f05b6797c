/*
 * Read-only one-row text field carrying TextDisplayField's label, value, hint and tap commands,
 * rendered through HintTappableOneRowReadonlyTextFieldView.
 */
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(HintTappableOneRowReadonlyTextFieldView))]
    public class HintTappableOneRowTextDisplayField : TextDisplayField
    {
        public HintTappableOneRowTextDisplayField()
        {
        }
    }
}
