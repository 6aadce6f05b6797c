/*
 * Button subclass with no added members, giving this kind of button its own type.
 */
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields {
    public class SingleLineButton : Button {

    }
}
