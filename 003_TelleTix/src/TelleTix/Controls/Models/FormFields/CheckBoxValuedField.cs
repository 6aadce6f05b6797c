/*
 * Checkbox whose string Value is a fixed string, given at construction, while it is checked, and
 * null while it is unchecked. Assigning any non-empty string checks it, and assigning null or an
 * empty string unchecks it.
 */
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{

    [InputViewTypeAttribite(typeof(CheckBoxValuedFieldView))]
    public class CheckBoxValuedField : FormInputField<string>
    {
        string text;
        public string Text
        {
            get { return text; }
            set { SetProperty(ref text, value); }
        }

        readonly string _stringValue;

        public CheckBoxValuedField(string stringValue)
        {
            _stringValue = stringValue;
        }

        protected bool boolVal;
        public bool BoolValue
        {
            get { return boolVal; }
            set
            {
                SetProperty(ref boolVal, value);
                // Value is derived from BoolValue, so its change has to be announced separately
                // here.
                NotifyPropertyChanged(nameof(Value));
            }
        }

        string val1;
        public override string Value
        {
            // Example: built with "yes", assigning "no" checks the box and reading Value returns
            // "yes". The assigned string is stored in val1 but never read back.
            get => BoolValue ? _stringValue : null;
            set
            {
                BoolValue = !string.IsNullOrEmpty(value);
                SetProperty(ref val1, value, "Value");
            }
        }
    }
}
