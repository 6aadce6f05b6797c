/*
 * Manages login and logoff for one or more stored users. Login records the user for tracking and
 * analytics, builds the user model through a subclass hook and queues push registration. Logoff
 * removes the user's cache database, may delete the token, and drops the user from the user
 * manager. Push unregistration and pin reset happen only once no logged users remain. Subclasses
 * supply user creation and token deletion, and may extend AfterLogoff.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Caching;
using App.Core.Push;
using App.Core.Security;
using TelleTix.Core;
using TelleTix.Core.Login;
using TelleTix.Core.Logging;
using TelleTix.Core.Security;
using TelleTix.Core.Tracking;
using Xamarin.Forms;

namespace App.Core.Login
{
    public abstract class LoginService : ILoginService
    {
        protected abstract Task<UserModel> CreateUser(UserData ud);

        protected abstract Task DeleteToken(UserData ud);
       
        private readonly PinLockManager _pinLock;
        private readonly UserManager _um;
        private readonly IPushService _pushService;
        private readonly SqliteCacheManager _cm;

        protected LoginService(PinLockManager pinLock, UserManager um, IPushService pushService, SqliteCacheManager cm)
        {
            _pinLock = pinLock;
            _um = um;
            _pushService = pushService;
            _cm = cm;
        }

        public async Task<UserModel> DoLogin(UserData ud)
        {
            try
            {
                // Tracker and analytics user setup runs on the thread pool while the recent WMID
                // is saved on the calling thread. Both tasks are awaited before the user model is
                // created.
                var t0 = Task.Run(() =>
                {
                    Tracker.SetUser(ud.UserName);
                    Analytics.SetUser(ud.UserName);
                });
                var t1 = Device.RuntimePlatform == Device.iOS
                    ? Task.Run(() => Analytics.LogLogin(ud.TokenType, true))
                    : Task.CompletedTask;

                _um.SetRecentWmid(ud.UserName);

                await t0;
                
                if (Device.RuntimePlatform == Device.iOS)
                {
                    Analytics.LogLogin(ud.TokenType, true);
                }
                await t1;

                Logger.Info(this, "Login user WMID=" + ud.UserName);
                
                var user = await CreateUser(ud).ConfigureAwait(false);
                
                // Push registration is queued rather than awaited, so login returns without
                // waiting for it. RegisterPush reports its own failures instead of throwing.
                BackgroundWork.TryEnqueue(RegisterPush, 2000);
                return user;
            }
            catch (Exception ex)
            {
                // Any failure during login is reported with the OnLogin tag and then rethrown to
                // the caller.
                Tracker.Report(ex, Levels.Error, "OnLogin");
                throw;
            }
        }

        /// <summary>
        /// When isTokenExpired is true, DeleteToken is not called and the pin is left in place.
        /// </summary>
        public async Task DoLogoff(UserData ud, bool isTokenExpired)
        {
            try
            {
                Analytics.LogCustom("Logoff current user");
                Logger.Info(this, "Logoff user WMID=" + ud.UserName);

                await LogoffUser(ud, !isTokenExpired);

                await AfterLogoff(ud);

                // While other users are still logged in, push stays registered and the pin is
                // kept; only the last logoff clears them.
                if(_um.LoggedWmids.Length > 0)
                    return;

                await UnregisterPush();

                if (!isTokenExpired)
                {
                    _pinLock.SetPin(null);
                }
            }
            catch (Exception ex)
            {
                Tracker.Report(ex);
                throw;
            }
        }

        /// <summary>
        /// Removes the user's cache database first, then the token when requested, and finally the
        /// user entry.
        /// </summary>
        private async Task LogoffUser(UserData ud, bool deleteToken)
        {
            _cm.CreateUserDb(ud).Remove();

            if (deleteToken)
            {
                await DeleteToken(ud);
            }
            
            _um.RemoveUser(ud.UserName);
        }

        /// <summary>
        /// Logs off every user from a snapshot of LoggedWmids, always deleting tokens. It then
        /// unregisters push, clears the pin and calls AfterLogoff with no user.
        /// </summary>
        public async Task LogoffAll(bool ignoreErrors)
        {
            try
            {
                Analytics.LogCustom("Logoff all users");
                Logger.Info(this, "Logoff all users");
                var arr = _um.LoggedWmids;
                
                foreach (var wmid in arr)
                {
                    var ud = _um.GetUser(wmid);
                    await LogoffUser(ud, true);
                }

                await UnregisterPush();
                _pinLock.SetPin(null);
                await AfterLogoff();
            }
            catch (Exception ex)
            {
                Tracker.Report(ex);
                throw;
            }
            finally
            {
                // With ignoreErrors, the user list is cleared and the push, pin and AfterLogoff
                // cleanup runs again, whether or not the loop threw. An exception from the try
                // block still propagates after this runs.
                if (ignoreErrors)
                {
                    _um.Clear();
                    await UnregisterPush();
                    _pinLock.SetPin(null);
                    await AfterLogoff().ConfigureAwait(false);
                }
            }
        }

        private async Task RegisterPush()
        {
            try
            {
                await _pushService.Register().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Tracker.Report(ex);
            }
        }

        /// <summary>
        /// Only ApiCallException is swallowed; any other exception reaches DoLogoff or LogoffAll,
        /// which report it and rethrow it.
        /// </summary>
        private async Task UnregisterPush()
        {
            try
            {
                await _pushService.Unregister().ConfigureAwait(false);
            }
            catch (global::Api.Core.Exceptions.ApiCallException)
            {}
        }

        /// <summary>
        /// Called with the departing user after a single logoff and with null after a full logoff;
        /// the base does nothing.
        /// </summary>
        protected virtual Task AfterLogoff(UserData ud = null)
        {
            return Task.CompletedTask;
        }
    }
}
