/*
 * Applies the culture from the client settings to the current thread and to the defaults for new
 * threads, for both formatting and UI resources.
 */
using System.Globalization;
using System.Threading.Tasks;
using TelleTix.Core.Initialization;

namespace TelleTix.Initialization
{
    public class LanguageInitItem : InitializationItem
    {
        public LanguageInitItem()
            : base(false)
        {
        }

        protected override Task Execute(InitContext ctx)
        {
            return SetCulture(ctx.ClientSettings.CurrentCulture);
        }

        public static Task SetCulture(CultureInfo ci)
        {
            CultureInfo.CurrentCulture = ci;
            CultureInfo.CurrentUICulture = ci;
            CultureInfo.DefaultThreadCurrentCulture = ci;
            CultureInfo.DefaultThreadCurrentUICulture = ci;
            // The result is discarded; the lookup makes the resource manager resolve the resources
            // for this culture now instead of on first use.
            Resx.SR.ResourceManager.GetString("MainMenu_Title", ci);
            return Task.CompletedTask;
        }
    }
}
