using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields {
    /// <summary>
    /// Moves the focus into the view the trigger is attached to; FieldViewBase runs it when the
    /// field model's IsFocused leaves false.
    /// </summary>
    public class ViewFocusTriggerAction : TriggerAction<VisualElement> {
        protected override void Invoke(VisualElement sender) {
            sender.Focus();
        }
    }

    public class EntryFocusTriggerAction : TriggerAction<Entry> {
        protected override void Invoke(Entry sender) {
            sender.Focus();
        }
    }

    public class EditorFocusTriggerAction : TriggerAction<Editor> {
        protected override void Invoke(Editor sender) {
            sender.Focus();
        }
    }
}
