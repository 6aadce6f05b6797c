using System.Globalization;
using System.Text.RegularExpressions;

namespace App.Core.Validation
{
    internal static class Numbers
    {
        /// <summary>
        /// Reads an amount as typed: spaces ignored, ',' or '.' as the decimal separator.
        /// </summary>
        public static bool TryParse(string value, out decimal result)
        {
            result = 0;
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            var s = value.Replace(" ", string.Empty).Replace('\u00A0'.ToString(), string.Empty).Replace(',', '.');
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out result);
        }
    }

    /// <summary>
    /// The text must be a number within [Min, Max]; a limit of 0 means no limit on that side.
    /// </summary>
    public class DecimalValidator : ValidationRule<string>
    {
        public DecimalValidator(string message, decimal min = 0m, decimal max = 0m) : base(message)
        {
            Min = min;
            Max = max;
        }

        public decimal Min { get; set; }

        public decimal Max { get; set; }

        protected override bool IsValid(string value)
        {
            return Numbers.TryParse(value, out var d) && (Min == 0m || d >= Min) && (Max == 0m || d <= Max);
        }
    }

    /// <summary>
    /// The amount may not exceed Max (e.g. the purse balance; a Max of 0 lets only 0 pass). With a
    /// pattern, the text must also match it.
    /// </summary>
    public class MaxValueDecimalValidator : ValidationRule<string>
    {
        private readonly Regex _pattern;

        public MaxValueDecimalValidator(string message, decimal max = decimal.MaxValue, string pattern = null) : base(message)
        {
            Max = max;
            _pattern = pattern == null ? null : new Regex(pattern);
        }

        public decimal Max { get; set; }

        protected override bool IsValid(string value)
        {
            return (_pattern == null || _pattern.IsMatch(value ?? string.Empty)) && Numbers.TryParse(value, out var d) && d <= Max;
        }
    }

    /// <summary>
    /// The amount may not be below Min. With a pattern, the text must also match it.
    /// </summary>
    public class MinValueDecimalValidator : ValidationRule<string>
    {
        private readonly Regex _pattern;

        public MinValueDecimalValidator(string message, decimal min, string pattern = null) : base(message)
        {
            Min = min;
            _pattern = pattern == null ? null : new Regex(pattern);
        }

        public decimal Min { get; set; }

        protected override bool IsValid(string value)
        {
            return (_pattern == null || _pattern.IsMatch(value ?? string.Empty)) && Numbers.TryParse(value, out var d) && d >= Min;
        }
    }

    /// <summary>
    /// The text must be a whole number within [min, max] (0 = no limit on that side). An empty
    /// text is valid unless the field is required.
    /// </summary>
    public class IntegerValidator : ValidationRule<string>
    {
        private readonly int _min;
        private readonly bool _required;

        public IntegerValidator(string message, int min = 0, int max = 0, bool required = false) : base(message)
        {
            _min = min;
            Max = max;
            _required = required;
        }

        public int Max { get; set; }

        protected override bool IsValid(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return !_required;
            }

            return int.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)
                   && (_min == 0 || i >= _min) && (Max == 0 || i <= Max);
        }
    }
}
