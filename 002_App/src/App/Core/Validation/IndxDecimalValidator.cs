namespace App.Core.Validation
{
    /// <summary>
    /// An exchange rate: a number within [Min, Max] (0 = no limit on that side) with no more
    /// fraction digits than a Min above 0 has, so a Min of 0.0001 lets 1.2345 pass and stops 1.23456.
    /// </summary>
    public class IndxDecimalValidator : DecimalValidator
    {
        public IndxDecimalValidator(string message, decimal min = 0m, decimal max = 0m) : base(message, min, max)
        {
        }

        protected override bool IsValid(string value)
        {
            return base.IsValid(value) && Numbers.TryParse(value, out var d) && (Min == 0m || Scale(d) <= Scale(Min));
        }

        /// <summary>
        /// The count of significant fraction digits: 0.0001 gives 4, 12.50 gives 1.
        /// </summary>
        private static int Scale(decimal d)
        {
            d /= 1.000000000000000000000000000000000m;
            return (decimal.GetBits(d)[3] >> 16) & 0xFF;
        }
    }
}
