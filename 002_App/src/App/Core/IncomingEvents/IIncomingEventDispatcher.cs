/*
 * A single async entry point that handles one IncomingEvent.
 */
namespace App.Core.IncomingEvents {
    using System.Threading.Tasks;

    public interface IIncomingEventDispatcher {
        Task Handle(IncomingEvent ie);
    }
}
