using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace App.Utils.Extensions
{
    public static class StringExtensions
    {
        private static readonly Regex NewLines = new Regex(@"\r\n|\r|\n");

        private static readonly Regex NewLineRuns = new Regex(@"[\r\n]+");

        /// <summary>
        /// Each line break becomes one space, so a two-line note fits one row.
        /// </summary>
        public static string ReplaceNewLineWithSpace(this string s)
        {
            return s == null ? null : NewLines.Replace(s, " ");
        }

        /// <summary>
        /// Every run of line breaks, however long, becomes a single space.
        /// </summary>
        public static string ReplaceAllNewLinesWithSpace(this string s)
        {
            return s == null ? null : NewLineRuns.Replace(s, " ");
        }

        /// <summary>
        /// The first maxLength characters; shorter texts come back whole.
        /// </summary>
        public static string GetSubstring(this string s, int maxLength)
        {
            if (s == null || s.Length <= maxLength)
            {
                return s;
            }

            return s.Substring(0, maxLength);
        }

        /// <summary>
        /// Only the digits of a phone number, so "+7 (912) 345-67-89" and "79123456789" compare
        /// equal.
        /// </summary>
        public static string CleanPhoneNumber(this string phone)
        {
            return phone == null ? null : new string(phone.Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// A number with 5 to 15 digits (the longest an international number has).
        /// </summary>
        public static bool IsValidPhoneNumberForContact(this string phone)
        {
            var digits = phone.CleanPhoneNumber();
            return digits != null && digits.Length >= 5 && digits.Length <= 15;
        }

        /// <summary>
        /// Splits "a=1&amp;b=2" (a leading '?' is skipped) into its pairs; values are taken as they
        /// stand, a later pair wins over an earlier one with the same name.
        /// </summary>
        public static Dictionary<string, string> ParseQueryString(this string query)
        {
            var result = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(query))
            {
                return result;
            }

            foreach (var pair in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var i = pair.IndexOf('=');
                if (i < 0)
                {
                    result[pair] = string.Empty;
                }
                else
                {
                    result[pair.Substring(0, i)] = pair.Substring(i + 1);
                }
            }

            return result;
        }

        /// <summary>
        /// The decoded value of one parameter of a link's query, or null.
        /// </summary>
        public static string GetQueryStringParameter(this string url, string name)
        {
            if (url == null)
            {
                return null;
            }

            var q = url.IndexOf('?');
            var query = q < 0 ? url : url.Substring(q + 1);
            var hash = query.IndexOf('#');
            if (hash >= 0)
            {
                query = query.Substring(0, hash);
            }

            return query.ParseQueryString().TryGetValue(name, out var value)
                ? Uri.UnescapeDataString(value.Replace('+', ' '))
                : null;
        }

        /// <summary>
        /// Line breaks cannot stand in a header, so they become spaces and the ends are trimmed.
        /// </summary>
        public static string CleanHttpHeaderValue_Old(this string value)
        {
            return value?.ReplaceAllNewLinesWithSpace().Trim();
        }

        /// <summary>
        /// Keeps only the printable ASCII characters a header value may hold.
        /// </summary>
        public static string CleanHttpHeaderValue(this string value)
        {
            if (value == null)
            {
                return null;
            }

            var sb = new StringBuilder(value.Length);
            foreach (var c in value)
            {
                if (c >= ' ' && c <= '~')
                {
                    sb.Append(c);
                }
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// A secret as it may appear in a log: the first and last four characters of a long one,
        /// nothing of a short one.
        /// </summary>
        public static string GetMasked(this string secret)
        {
            if (string.IsNullOrEmpty(secret))
            {
                return secret;
            }

            return secret.Length <= 12 ? "***" : secret.Substring(0, 4) + "***" + secret.Substring(secret.Length - 4);
        }

        /// <summary>
        /// The confirmation code inside a notification's text is set in bold (the text is shown
        /// as HTML).
        /// </summary>
        public static string WrapCodeWithBold(this string text, string code)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(code))
            {
                return text;
            }

            return text.Replace(code, "<b>" + code + "</b>");
        }

        public static decimal ParseDecimal(this string s, decimal def = 0m)
        {
            return StringParser.ParseDecimal(s, def);
        }
    }
}
