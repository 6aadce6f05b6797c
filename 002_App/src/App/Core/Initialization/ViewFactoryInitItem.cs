/*
 * Initialization step that passes the client settings from InitContext to a supplied action. It
 * relies on ClientSettingsInitItem having filled ctx.ClientSettings earlier; otherwise the action
 * gets the context's unset value.
 */
using System;
using System.Threading.Tasks;
using App.Core.Settings;
using TelleTix.Core.Initialization;

namespace App.Core.Initialization
{
    public class ViewFactoryInitItem : InitializationItem
    {
        private readonly Action<ICommonClientSettings> _action;

        public ViewFactoryInitItem(Action<ICommonClientSettings> action) : base(false)
        {
            _action = action;
        }

        protected override Task Execute(InitContext ctx)
        {
            _action(ctx.ClientSettings);
            return Task.CompletedTask;
        }
    }
}
