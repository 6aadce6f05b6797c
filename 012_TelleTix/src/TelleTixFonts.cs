/*
 * Static font family strings for the app, each naming a font file and family, with chat text
 * reusing the regular family.
 */
using Xamarin.Forms;

namespace TelleTix
{
    // ReSharper disable once InconsistentNaming
    public class TelleTixFonts
    {
        public static string FontFamily { get; } = "PTSans-Regular.ttf#PT Sans";

        /// <summary>
        /// Unlike the others, this one is null.
        /// </summary>
        public static string FontFamilyMedium { get; } = null;
        public static string FontFamilyLight { get; } = "PTSans-Regular.ttf#PT Sans";
        public static string FontFamilyBold { get; } = "PTSans-Bold.ttf#PT Sans";
        public static string ChatFontFamily => FontFamily;
    }
}
