/*
 * Starts or stops a location background task resolved from the container, and decides whether to
 * start it from the settings and the logged-in users. StartIfNeeded starts the task only when a
 * logged-in wmid appears in the periodic check-in list. Stop unregisters the task, and IsStarted
 * reports whether it is registered. Each call resolves ILocationBackgroundTask again, so no task
 * instance is held between calls.
 */
using System.Linq;
using System.Threading.Tasks;
using App.Core.Security;
using TelleTix.Core.Ioc;
using TelleTix.Core.Settings;

namespace TelleTix.Core.Location
{

    public class CheckInBackgroundTasksManager
    {
        private readonly QuaritroClientSettings _cs;
        private readonly UserManager _um;


        public CheckInBackgroundTasksManager(QuaritroClientSettings cs, UserManager um)
        {
            _cs = cs;
            _um = um;

        }

        /// <summary>
        /// Registers only when the task reports that it is not yet registered, so repeated starts
        /// do not register twice. Any exception, including one from the resolve, is logged and
        /// swallowed, so the caller never sees a start failure.
        /// </summary>
        private async Task StartLocationBackgroundTask()
        {
            try
            {
                var task = Resolver.Resolve<ILocationBackgroundTask>();
                if (!await task.IsRegistered().ConfigureAwait(false))
                {
                    LogHelper.Checkin.Info(this, "Registering task");
                    await task.Register().ConfigureAwait(false);
                }
                else
                {
                    LogHelper.Checkin.Info(this, "Task already registered");
                }
            }
            catch (System.Exception e)
            {
                LogHelper.Checkin.Exception(this, e);
            }

        }

        /// <summary>
        /// Unlike the start path, exceptions from resolving or unregistering are not caught here,
        /// so they reach the caller of Stop.
        /// </summary>
        private static async Task StopLocationBackgroundTask()
        {
            var task = Resolver.Resolve<ILocationBackgroundTask>();
            await task.Unregister().ConfigureAwait(false);
        }

        private Task StartLocationBackgroundTasks()
        {
            return StartLocationBackgroundTask();
        }

        public Task<bool> IsStarted()
        {
            return Resolver.Resolve<ILocationBackgroundTask>().IsRegistered();
        }

        public async Task Stop()
        {
            LogHelper.Checkin.Info(this, "Stop");
            await StopLocationBackgroundTask().ConfigureAwait(false);
        }

        public async Task StartIfNeeded()
        {
            var periodic = _cs.EnablePeriodicCheckInWmids;
            // An empty setting array short-circuits before the user list is scanned. For example,
            // setting {A} with logged users {B, A} starts the task, while users {B} alone do
            // nothing.
            if (periodic.Length > 0 && _um.LoggedWmids.Any(x => periodic.Contains(x)))
            {
                LogHelper.Checkin.Info(this, "StartLocationBackgroundTasks");
                await StartLocationBackgroundTasks().ConfigureAwait(false);
            }
        }
    }
}
