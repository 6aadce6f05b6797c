/*
 * Button field that keeps ButtonField's text and command but restyles it as a form submit button.
 * The app-specific submit background fills it and also draws its border, and the text is white and
 * bold.
 */
using System.Windows.Input;
using App.Controls;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core.Api;
using TelleTix.Core.Theming;
using Xamarin.Forms;

namespace TelleTix.Controls
{
    public class TelleTixButtonField : ButtonField
    {
        public TelleTixButtonField(string text, ICommand c) : base(text, c)
        {
            BackgroundColor = GuiHelper.Colors.GetAppSpecific().FormSubmitButtonBackground;
            BorderColor = GuiHelper.Colors.GetAppSpecific().FormSubmitButtonBackground;
            TextColor = Color.White;
            FontFamily = TelleTixFonts.FontFamilyBold;
        }
    }
}
