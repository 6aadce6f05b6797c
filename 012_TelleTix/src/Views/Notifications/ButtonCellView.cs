/*
 * Wraps a submit-styled FormButton whose Text and Command bind by property name to whatever the
 * binding context is. This lets it serve both as a repeated item template and as a single bound
 * button.
 */
using App.Core.Controls;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Theming;
using Xamarin.Forms;

namespace TelleTix.Views.Notifications
{
    public class ButtonCellView: ContentView
    {
        public ButtonCellView()
        {
            var button = new FormButton
            {
                BackgroundColor = TelleTix.GuiHelper.Colors.GetAppSpecific().FormSubmitButtonBackground,
                BorderColor = TelleTix.GuiHelper.Colors.GetAppSpecific().FormSubmitButtonBackground,
                TextColor = Color.White,
                FontFamily = TelleTixFonts.FontFamilyBold,
                Padding = new Thickness(15,10),
            };
            // The paths are string literals, so a context without Text or Command leaves the
            // button blank and without a command.
            button.SetBinding(Button.TextProperty, "Text");
            button.SetBinding(Button.CommandProperty, "Command");
            
            Padding = new Thickness(5);
            Margin = new Thickness(0,0,5,5);
            Content = button;
        }
    }
}
