/*
 * Lists the supported culture names and maps one culture string to another.
 */
namespace App.Core.Settings {
    using App.Core.Text;
    using Xamarin.Forms;

    public interface IAppCapabilities {
        string[] SupportedCultures { get; }
        string GetMappedCulture(string culture);
    }
}
