namespace App.Core.Validation
{
    /// <summary>
    /// The text's length must lie within [min, max]; a max of 0 means no upper limit. With required
    /// false an empty text passes. With trim the text is measured without surrounding spaces.
    /// </summary>
    public class StringValidator : ValidationRule<string>
    {
        private readonly int _min;
        private readonly int _max;
        private readonly bool _required;
        private readonly bool _trim;

        public StringValidator(string message, int min = 0, int max = 0, bool required = true, bool trim = false) : base(message)
        {
            _min = min;
            _max = max;
            _required = required;
            _trim = trim;
        }

        public StringValidator(string message, int minLength) : this(message, min: minLength)
        {
        }

        protected override bool IsValid(string value)
        {
            var s = (_trim ? value?.Trim() : value) ?? string.Empty;
            if (s.Length == 0 && !_required)
            {
                return true;
            }

            return s.Length >= _min && (_max == 0 || s.Length <= _max);
        }
    }
}
