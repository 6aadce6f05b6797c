using System.Globalization;

namespace App.Utils
{
    /// <summary>
    /// Parses numbers typed by the user or read from links: spaces (group separators) are
    /// ignored and both ',' and '.' are read as the decimal separator. A text that is not a
    /// number gives the default.
    /// </summary>
    public static class StringParser
    {
        public static decimal ParseDecimal(string s, decimal def = 0m)
        {
            return decimal.TryParse(Normalize(s), NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? v : def;
        }

        public static double ParseDouble(string s, double def = 0d)
        {
            return double.TryParse(Normalize(s), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : def;
        }

        public static int ParseInt(string s, int def = 0)
        {
            return int.TryParse(Normalize(s), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : def;
        }

        public static long ParseLong(string s, long def = 0L)
        {
            return long.TryParse(Normalize(s), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : def;
        }

        private static string Normalize(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return null;
            }

            var sb = new System.Text.StringBuilder(s.Length);
            foreach (var c in s)
            {
                if (char.IsWhiteSpace(c))
                {
                    continue;
                }

                sb.Append(c == ',' ? '.' : c);
            }

            return sb.ToString();
        }
    }
}
