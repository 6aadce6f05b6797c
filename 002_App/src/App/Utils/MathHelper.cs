using System;
using System.Globalization;

namespace App.Utils
{
    public static class MathHelper
    {
        private static readonly NumberFormatInfo Nfi = new NumberFormatInfo { NumberGroupSeparator = " ", NumberDecimalSeparator = "." };

        /// <summary>
        /// An approximate amount for display: rounded to kopecks/cents, grouped by threes, no
        /// trailing zeros (1234.5 gives "1 234.5").
        /// </summary>
        public static string PrettyDisp(decimal value)
        {
            return Math.Round(value, 2).ToString("#,0.##", Nfi);
        }
    }
}
