using Xamarin.Forms;
using static TelleTix.GuiHelper;

namespace TelleTix.Controls.Views.FormFields {
    /// <summary>
    /// The form's multi-line input, with the input font, size and colour.
    /// </summary>
    public class MyEditor : Editor {
        public MyEditor() {
            FontFamily = Styling.FormInputFontFamily;
            FontSize = Styling.FormInputTextSize;
            TextColor = Colors.InputTextColor;
            PlaceholderColor = Colors.PlaceholderColor;
        }
    }
}
