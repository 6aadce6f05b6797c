using Xamarin.Forms;

namespace App.Core.Extensions
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Represents the specified color but with no alpha channel.
        /// </summary>
        public static string ToHexNoAlpha(this Color c)
        {
            // ToHex gives "#AARRGGBB"; dropping the first three characters keeps RRGGBB, so ARGB
            // 80FF0000 becomes "#FF0000".
            return "#" + c.ToHex().Substring(3);
        }
    }
}
