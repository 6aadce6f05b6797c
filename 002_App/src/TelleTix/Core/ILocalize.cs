/*
 * Gives the current CultureInfo and a country code string.
 */
namespace TelleTix.Core {
    using System.Globalization;

    public interface ILocalize {
        CultureInfo GetCurrentCultureInfo();
        string GetCountryCode();
    }
}
