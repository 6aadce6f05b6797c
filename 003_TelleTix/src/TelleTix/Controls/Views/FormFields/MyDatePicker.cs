using Xamarin.Forms;
using static TelleTix.GuiHelper;

namespace TelleTix.Controls.Views.FormFields {
    /// <summary>
    /// The form's date input, with the input font, size and colour; NoBorderDatePickerRenderer
    /// leaves the border to the field's frame.
    /// </summary>
    public class MyDatePicker : DatePicker {
        public MyDatePicker() {
            FontFamily = Styling.FormInputFontFamily;
            FontSize = Styling.FormInputTextSize;
            TextColor = Colors.InputTextColor;
        }
    }
}
