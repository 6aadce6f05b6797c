namespace App.Core.Validation
{
    /// <summary>
    /// The text's length must lie between the bounds; a maximum of 0 sets no upper bound. An empty
    /// text is valid unless the field is required.
    /// </summary>
    public class StringValidator : ValidationRule<string>
    {
        private readonly int _minLength;
        private readonly int _maxLength;
        private readonly bool _required;

        public StringValidator(string message, int minLength, int maxLength, bool required = false) : base(message)
        {
            _minLength = minLength;
            _maxLength = maxLength;
            _required = required;
        }

        protected override bool IsValid(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return !_required;
            }

            return value.Length >= _minLength && (_maxLength <= 0 || value.Length <= _maxLength);
        }
    }
}
