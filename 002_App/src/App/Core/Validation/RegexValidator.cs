using System.Text.RegularExpressions;

namespace App.Core.Validation
{
    /// <summary>
    /// The text must match the pattern. An empty text is valid unless the field is required.
    /// </summary>
    public class RegexValidator : ValidationRule<string>
    {
        private Regex _regex;

        public RegexValidator(string pattern, string message, bool required = false) : base(message)
        {
            _regex = new Regex(pattern);
            Required = required;
        }

        public bool Required { get; set; }

        /// <summary>
        /// Puts another pattern in force (e.g. once the length of an awaited code is known).
        /// </summary>
        public void SetRegex(string pattern) => _regex = new Regex(pattern);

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
