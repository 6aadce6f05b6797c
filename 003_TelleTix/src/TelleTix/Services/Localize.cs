/*
 * Maps the Android default locale to a .NET culture, falling back to the language part and then to
 * English. It also exposes the locale's three-letter country code, or null when that cannot be
 * read.
 */
using System;
using System.Globalization;
using TelleTix.Core;

namespace TelleTix.Services
{

    public class Localize : ILocalize
    {
        private const string DefaultLang = "en";
        public CultureInfo GetCurrentCultureInfo()
        {
            try
            {
				return GetAndroidCulture();
            }
            catch(Exception)
            {
                return new CultureInfo(DefaultLang);
            }
        }

        public string GetCountryCode()
        {
            try
            {
                // ISO3Country is three letters, for example "USA".
                return Java.Util.Locale.Default.ISO3Country;
            }
            catch (Exception)
            {
            }

            return null;
        }

        private static CultureInfo GetAndroidCulture()
        {
            var language = DefaultLang;
            // Both default to "en", so if reading the locale fails, both culture attempts use
            // English.
            var country = DefaultLang;

            try
            {
                var android = Java.Util.Locale.Default.ToString();
                // Java uses "en_US"; .NET expects "en-US". The language is then the first two
                // characters, "en".
                android = android.Replace('_', '-');

                language = android.Substring(0, 2);
                country = android;
            }
            catch (Exception)
            {
            }

            try
            {
                return new CultureInfo(country);
            }
            catch (Exception)
            {
                // Reached when the full tag is unknown to .NET. For example, "de-XY" falls back to
                // "de".
                return new CultureInfo(language);
            }
        }
    }
}
