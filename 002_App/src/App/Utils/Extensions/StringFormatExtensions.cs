using System.Globalization;

namespace App.Utils.Extensions
{
    /// <summary>
    /// Amount formatting for display and for amount fields: digits grouped by threes with a
    /// space and '.' as the decimal separator, e.g. 1234567.5 as "1 234 567.5" (FormatDecimal)
    /// or "1 234 567.50" (Format). StringParser reads both back.
    /// </summary>
    public static class StringFormatExtensions
    {
        private static readonly NumberFormatInfo Nfi = new NumberFormatInfo
        {
            NumberGroupSeparator = " ",
            NumberDecimalSeparator = ".",
            NegativeSign = "-",
        };

        /// <summary>
        /// Keeps every significant fraction digit (up to 8, as rates and crypto amounts need) and
        /// drops trailing zeros: 12.50 gives "12.5", 3 gives "3".
        /// </summary>
        public static string FormatDecimal(this decimal value)
        {
            return value.ToString("#,0.########", Nfi);
        }

        public static string FormatDecimal(this double value)
        {
            return ((decimal) value).FormatDecimal();
        }

        /// <summary>
        /// Money amounts: always two fraction digits, 12.5 gives "12.50".
        /// </summary>
        public static string Format(this decimal value)
        {
            return value.ToString("#,0.00", Nfi);
        }
    }
}
