using System.Text.RegularExpressions;
using App.Utils.Extensions;

namespace App.Core.Validation
{
    /// <summary>
    /// A phone number as typed or picked from the contacts ("+7 (912) 345-67-89"): digits with
    /// spaces, brackets, dashes and a leading plus, 5 to 15 digits in all. An empty text is valid
    /// unless the field is required.
    /// </summary>
    public class PhoneNumberValidator : ValidationRule<string>
    {
        private static readonly Regex Allowed = new Regex(@"^\+?[\d\s()\-]+$");
        private readonly bool _required;

        public PhoneNumberValidator(bool required, string message) : base(message)
        {
            _required = required;
        }

        protected override bool IsValid(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return !_required;
            }

            var text = value.Trim();
            return Allowed.IsMatch(text) && text.IsValidPhoneNumberForContact();
        }
    }
}
