using Xamarin.Forms;
using static TelleTix.GuiHelper;

namespace TelleTix.Controls.Views.FormFields {
    /// <summary>
    /// A flat text button in the hint font and accent colour, placed beside an input to fill it
    /// with a suggested value (a minimum, a maximum, the whole balance).
    /// </summary>
    public class HintTextButton : Button {
        public HintTextButton() {
            BackgroundColor = Color.Transparent;
            BorderWidth = 0;
            Padding = 0;
            TextColor = Colors.Accent;
            FontFamily = Styling.FormInputHintTextFontFamily;
            FontSize = Styling.HintTextSize;
            VerticalOptions = LayoutOptions.Center;
        }
    }
}
