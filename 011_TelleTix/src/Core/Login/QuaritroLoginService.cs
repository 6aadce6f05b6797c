/*
 * Extends LoginService with cookie clearing and server-side token deletion. Bearer users have
 * their OAuth token deleted, along with the refresh token when one is present and with a
 * lighting-token delete request. Token-type users get only the lighting delete. Cookies are
 * cleared for Bearer users, or when no user data is given.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Core;
using App.Core.Caching;
using App.Core.Login;
using App.Core.Push;
using App.Core.Security;
using Api.Core;
using Api.Core.Requests;
using Api.Core.Exceptions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.OAuth;
using TelleTix.Core.Security;
using IO.Swagger.Api;

namespace TelleTix.Core.Login
{
    public class QuaritroLoginService : LoginService
    {
        private readonly IWmCookieManager _cookie;

        public QuaritroLoginService(PinLockManager pinLock, UserManager um, IWmCookieManager cookie, IPushService pushService, SqliteCacheManager cm)
            : base(pinLock, um, pushService, cm)
        {
            _cookie = cookie;
        }

        /// <summary>
        /// A null user is treated like a Bearer user, so cookies are still cleared when the logoff
        /// target is unknown.
        /// </summary>
        protected override Task AfterLogoff(UserData ud = null)
        {
            if (ud == null || ud.TokenType == "Bearer")
            {
                _cookie.ClearWmCookies();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Any other token type, or null user data, completes at once with no server call. For
        /// Bearer, cookies are cleared synchronously before the delete tasks start.
        /// </summary>
        protected override Task DeleteToken(UserData ud)
        {
            if (ud != null)
            {
                switch (ud.TokenType)
                {
                    case "Bearer":
                        _cookie.ClearWmCookies();
                        return DeleteOAuthToken(ud);
                    case "Token":
                        return DeleteLightingToken(ud);
                }
            }

            return Task.CompletedTask;
        }

        protected override async Task<UserModel> CreateUser(UserData ud)
        {
            return await QuaritroUserModel.Create(ud, false).ConfigureAwait(false);
        }
        
        /// <summary>
        /// API call failures are swallowed so that a failed delete does not fail the caller. Other
        /// exceptions still propagate.
        /// </summary>
        private static async Task DeleteLightingToken(UserData ud)
        {
            try
            {
                var req = new DeleteTokenRequest();
                await new BackgroundUserModel(ud).Execute<ILoginApi>(req, false).ConfigureAwait(false);
            }
            catch (ApiCallException)
            {
            }
        }

        /// <summary>
        /// All deletes start at once and run in parallel. Task.WhenAll faults if any of them
        /// faults, although the lighting delete never faults on an API error. With no refresh token
        /// two tasks are awaited, otherwise three.
        /// </summary>
        private static Task DeleteOAuthToken(UserData ud)
        {
            var oapi = Resolver.Resolve<IOAuthApi>();
            var oat = oapi.DeleteToken(ud.OAuthToken); // пытаемся удалить токен

            //удаляем Lighting независимо от результата, который будет сделан на серваке в рамках delete oAuth.
            var tasks = new List<Task> { oat, DeleteLightingToken(ud), };
            
            if (!string.IsNullOrEmpty(ud.RefreshToken))
            {
                tasks.Add(oapi.DeleteToken(ud.RefreshToken));
            }

            return Task.WhenAll(tasks.ToArray());

        }
    }
}
