/*
 * Submit button whose look and behavior come from the bound SubmitButtonExt: background, border
 * and text colors, text, command, enabled state, font family and margin. The background, command
 * and margin bindings use this view's own property names as paths. The model must therefore expose
 * properties named BackgroundColor, Command and Margin.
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
    public class SubmitButtonExtView : FieldViewBase {

        public SubmitButtonExtView() {
            FormButton btn = new() { Padding = 10 };
            btn.SetBinding(BackgroundColorProperty, nameof(BackgroundColor));
            btn.SetBinding(Button.BorderColorProperty, nameof(SubmitButtonExt.BorderColor));
            btn.SetBinding(Button.TextColorProperty,nameof(SubmitButtonExt.TextColor));
            btn.SetBinding(Button.TextProperty, nameof(SubmitButtonExt.Text));
            btn.SetBinding(Button.CommandProperty, nameof(Command));
            btn.SetBinding(Button.IsEnabledProperty, nameof(SubmitButtonExt.Enabled));
            btn.SetBinding(Button.FontFamilyProperty, nameof(SubmitButtonExt.FontFamily));
            btn.SetBinding(MarginProperty, nameof(Margin));
            Children.Add(btn);
        }
    }
}
