/*
 * Readonly one-row text field view built by passing true to its base constructor.
 */
namespace TelleTix.Controls.Views.FormFields {
    public class HintTappableOneRowReadonlyTextFieldView : OneRowReadonlyTextFieldView {
        public HintTappableOneRowReadonlyTextFieldView() : base(true) {

        }
    }
}
