/*
 * A field-list form page that adds nothing to its base class.
 */
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Views.Login
{
    public class LoginConfirmation : FieldListFormPage
    {
        public LoginConfirmation()
        {
        }
    }
}
