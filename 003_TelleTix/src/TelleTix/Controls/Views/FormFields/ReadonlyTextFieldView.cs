/*
 * Concrete read-only text field with no value format, which runs the context's "TapCommand" when
 * the view is tapped.
 */
using App.Controls;
using App.Core.Controls;
using TelleTix;
using TelleTix.Controls;
using TelleTix.Controls.Views;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class ReadonlyTextFieldView : ReadonlyTextFieldBase
    {
        public ReadonlyTextFieldView() : base(null)
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "TapCommand");
            GestureRecognizers.Add(tap);
        }
    }
}
