/*
 * Initialization step that awaits an action supplied by the caller and ignores the InitContext.
 * Any exception from the action propagates out of Execute.
 */
using System;
using System.Threading.Tasks;
using TelleTix.Core.Initialization;

namespace App.Core.Initialization
{
    public class IocInitItem : InitializationItem
    {
        private readonly Func<Task> _action;
        
        public IocInitItem(Func<Task> action) : base(false)
        {
            _action = action;
        }

        protected override async Task Execute(InitContext ctx)
        {
            await _action.Invoke().ConfigureAwait(false);
        }
    }
}
