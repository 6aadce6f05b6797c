using System.Text.RegularExpressions;

namespace App.Core.Validation
{
    /// <summary>
    /// The text must match the pattern. An empty text is valid unless the field is required.
    /// </summary>
    public class RegexValidator : ValidationRule<string>
    {
        private Regex _regex;
        private readonly bool _required;

        public RegexValidator(string pattern, string message, bool required = false) : base(message)
        {
            _regex = new Regex(pattern);
            _required = required;
        }

        /// <summary>The pattern becomes this one, e.g. once the expected answer's length is known.</summary>
        public void SetRegex(string pattern)
        {
            _regex = new Regex(pattern);
        }

        protected override bool IsValid(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return !_required;
            }

            return _regex.IsMatch(value);
        }
    }
}
