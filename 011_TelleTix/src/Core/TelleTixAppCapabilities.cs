/*
 * Reports "en" and "ru" as supported cultures. GetMappedCulture returns the CultureMap entry for a
 * culture, or null when there is no entry.
 */
using System.Collections.Generic;
using Api.Core;
using Api.Portable.Core;
using App.Core.Settings;
using TelleTix.Core.Ioc;

namespace TelleTix.Core
{
    public class TelleTixAppCapabilities : IAppCapabilities
    {
        private static readonly string[] Cultures = { "en", "ru" };

        public string[] SupportedCultures => Cultures;

        private static readonly Dictionary<string, string> CultureMap = new Dictionary<string, string>();

        public string GetMappedCulture(string culture)
        {
	        // A null culture makes TryGetValue throw ArgumentNullException instead of returning
	        // null.
	        return CultureMap.TryGetValue(culture, out var val) ? val : null;
        }
    }
}
