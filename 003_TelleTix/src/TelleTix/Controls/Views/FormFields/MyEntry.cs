using Xamarin.Forms;
using static TelleTix.GuiHelper;

namespace TelleTix.Controls.Views.FormFields {
    /// <summary>
    /// The form's text entry: input font, size and colours; MyExtendedEntryRenderer draws it without
    /// the native underline, as the field's frame draws the border.
    /// </summary>
    public class MyEntry : Entry {
        public MyEntry() {
            FontFamily = Styling.FormInputFontFamily;
            FontSize = Styling.FormInputTextSize;
            TextColor = Colors.InputTextColor;
            PlaceholderColor = Colors.PlaceholderColor;
        }
    }
}
