/*
 * Radio button subclass that adds no behaviour beyond the base control.
 */
using Xamarin.Forms;

namespace TelleTix.Pages
{
    public class MyRadioButton : RadioButton
    {
        public MyRadioButton()
        {
        }
    }
}
