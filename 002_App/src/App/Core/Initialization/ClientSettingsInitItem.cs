/*
 * Initialization step that puts the resolved common client settings into the shared InitContext,
 * where ViewFactoryInitItem later reads them.
 */
using System.Threading.Tasks;
using App.Core.Settings;
using TelleTix.Core.Initialization;
using TelleTix.Core.Ioc;

namespace App.Core.Initialization
{
    public class ClientSettingsInitItem : InitializationItem
    {
        protected override Task Execute(InitContext ctx)
        {
            ctx.ClientSettings = Resolver.Resolve<ICommonClientSettings>();
            return Task.CompletedTask;
        }

        public ClientSettingsInitItem() : base(false)
        {
        }
    }
}
