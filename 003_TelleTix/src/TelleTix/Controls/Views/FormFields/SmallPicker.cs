using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields {
    /// <summary>
    /// A picker only as wide as its content; MyPickerRenderer shows its title as the hint as it is,
    /// without padding it to the full-width length.
    /// </summary>
    public class SmallPicker : Picker {
    }
}
