/*
 * Text field with a hint button whose hint is created with the tappable flag set to true.
 */
namespace TelleTix.Controls.Views.FormFields
{
    public class HintTabbableTextFieldView : HintTextFieldView
    {
        public HintTabbableTextFieldView() : base(true) { }
    }
}
