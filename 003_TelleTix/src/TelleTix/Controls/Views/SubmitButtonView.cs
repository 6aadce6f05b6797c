/*
 * Form-styled submit button whose text, command and enabled state are bound to the model. The
 * command path is the string "Command", taken from nameof of this view's own member.
 */
using TelleTix.Controls.Models;
using App.Core.Controls;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using Xamarin.Forms;
using Frame = Xamarin.Forms.Frame;

namespace TelleTix.Controls.Views {
    public class SubmitButtonView : FieldViewBase {

        public SubmitButtonView() {
            var btn = new FormButton();
            btn.SetBinding(Button.TextProperty, nameof(SubmitButton.Text));
            btn.SetBinding(Button.CommandProperty, nameof(Command));
            btn.SetBinding(IsEnabledProperty, nameof(SubmitButton.Enabled));
            Children.Add(btn);
        }
    }
}
