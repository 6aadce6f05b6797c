/*
 * Button preset in the app's form style: border and background colors, text color, font family and
 * size, and corner radius come from shared settings, plus a 1-unit border and padding of 10.
 */
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields {
    public class FormButton : Button {

        public FormButton() {

            BorderColor = Colors.FormButtonBorder;
            CornerRadius = (int)Styling.FormButtonCornerRadius;
            BorderWidth = 1;
            BackgroundColor = Colors.FormButtonBackground;
            TextColor = Colors.FormButtonText;
            FontFamily = Styling.FormButtonFontFamily;
            FontSize = Styling.FormButtonFontSize;
            Padding = 10;

        }


    }
}
