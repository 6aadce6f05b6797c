/*
 * Stands in as ILocationBackgroundTask where background location is unavailable: it never reports
 * registration, and every register or unregister call completes at once with false.
 */
using System.Threading.Tasks;

namespace TelleTix.Core.Location
{
    public class NotSupportedLocationBackgroundTask : ILocationBackgroundTask
    {
        public Task<bool> IsRegistered()
        {
            return Task.FromResult(false);
        }

        public Task<bool> Register()
        {
            return Task.FromResult(false);
        }

        public Task<bool> Unregister()
        {
            return Task.FromResult(false);
        }
    }

}
