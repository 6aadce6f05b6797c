using System;
using System.Globalization;

namespace App.Utils.Extensions
{
    public static class DateFormatExtensions
    {
        /// <summary>
        /// A server time (UTC, or unmarked and taken as UTC) in the device's time zone, as
        /// "dd.MM.yyyy HH:mm".
        /// </summary>
        public static string FormatLocal(this DateTime value)
        {
            var local = value.Kind == DateTimeKind.Local ? value : value.ToLocalTime();
            return local.ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture);
        }

        public static string FormatLocal(this DateTime? value)
        {
            return value?.FormatLocal() ?? string.Empty;
        }
    }
}
