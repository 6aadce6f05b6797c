/*
 * Base for string inputs that trims every assigned Value and exposes a bindable keyboard type,
 * which defaults to Keyboard.Default.
 */
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    public abstract class StringFormInputField : FormInputField<string>
    {
        protected StringFormInputField()
        {
            KeyboardType = Keyboard.Default;
        }

        public override string Value
        {
            get
            {
                return val;
            }
            set
            {
                // Example: "  42 " is stored as "42", whitespace-only text becomes an empty
                // string, and null stays null.
                SetProperty(ref val, value?.Trim(), nameof(Value));
            }
        }

        Keyboard keyboardType;
        public Keyboard KeyboardType
        {
            get { return keyboardType; }
            set { SetProperty(ref keyboardType, value); }
        }
    }
}
