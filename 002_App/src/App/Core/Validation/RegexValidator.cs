using System.Text.RegularExpressions;

namespace App.Core.Validation
{
    /// <summary>
    /// The text must match the pattern. An empty text is valid unless the field is required.
    /// </summary>
    public class RegexValidator : ValidationRule<string>
    {
        private Regex _regex;
        /// <summary>Whether an empty text fails; a form may change it with its other fields.</summary>
        public bool Required { get; set; }

        public RegexValidator(string pattern, string message, bool required = false) : base(message)
        {
            _regex = new Regex(pattern);
            Required = required;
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
                return !Required;
            }

            return _regex.IsMatch(value);
        }
    }
}
