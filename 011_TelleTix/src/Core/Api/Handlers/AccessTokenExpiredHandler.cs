/*
 * Wraps an inner request handler and retries a failed call once with a refreshed token. This
 * happens when the call fails with HTTP 401 or 403, carries no X-WmResultCode status, and the user
 * holds a refresh token. The refresh runs through a static executor keyed by the user's key. A
 * static table of refresh times lets a call reuse a token that another path stored less than two
 * minutes ago instead of refreshing again. A refreshed token is saved to UserManager, timestamped,
 * and copied into the bound UserModel when the user names match. A second 401 or 403 on the retry
 * becomes a 503.
 */
using Api.Core;
using Api.Core.Exceptions;
using Api.Core.Handlers;
using App.Core;
using App.Core.Model;
using App.Core.Security;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Resx;
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using TelleTix.Core.Ioc;
using TelleTix.Core.Location;
using TelleTix.Core.Logging;
using TelleTix.Core.OAuth;
using TelleTix.Core.Tracking;

namespace TelleTix.Core.Api.Handlers
{
    public class AccessTokenExpiredHandler : IApiRequestHandler
    {
        /// <summary>
        /// Static, so every handler instance passes its refreshes through the same executor under
        /// the same per-user key.
        /// </summary>
        private static readonly SingletonTaskExecutor SingletonTaskExecutor = new SingletonTaskExecutor();
        /// <summary>
        /// Last successful refresh per user name, in UTC, shared by all instances; only
        /// UpdatedRecently reads it.
        /// </summary>
        private static readonly ConcurrentDictionary<string, DateTime> UpdateTimes =
            new ConcurrentDictionary<string, DateTime>();
        private readonly IApiRequestHandler _inner;
        /// <summary>
        /// Null for background chains built by the factory, in which case UpdateModelToken does
        /// nothing.
        /// </summary>
        private readonly UserModel _model;

        public AccessTokenExpiredHandler(IApiRequestHandler inner, UserModel model)
        {
            _inner = inner;
            _model = model;
        }

        /// <summary>
        /// Only ApiCallException leads to a refresh; any other exception passes through unchanged,
        /// and the call is retried at most once.
        /// </summary>
        public async Task Apply<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx) where TApi : class
        {
            try
            {
                await _inner.Apply(ctx).ConfigureAwait(false);
            }
            catch (ApiCallException e)
            {
                if (!CanRefreshToken(ctx, e))
                {
                    Logger.Warning(this, $"CanRefreshToken==false {ctx.GetType()}");
                    throw;
                }

                // The key appears only in log lines further down the refresh path.
                string key = $"{ctx.GetType()}_{ctx.RequestId}";
                Logger.Info(this, $"AccessTokenExpiredHandler {ctx.GetType()} HandleError {e.ErrorCode} msg={e.Message}");

                // Errors from the refresh itself are not caught here, so they reach the caller in
                // place of the original API error.
                var newUd = await GetNewAccessToken(ctx.UserData, key).ConfigureAwait(false);
                if (newUd != null)
                {
                    // The new UserData must be on the context before the retry, because the
                    // innermost handler builds its auth header from ctx.UserData.
                    ctx.UserData = newUd;
                    await RetryCall(ctx).ConfigureAwait(false);
                }
                else
                {
                    // Null means the user was not in storage or the refresh returned an empty
                    // token; the original exception is rethrown.
                    Logger.Warning(this, $"newUd==null {ctx.GetType()}");
                    throw;
                }
            }
        }

        private async Task RetryCall<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx)
            where TApi : class
        {
            try
            {
                Logger.Info(this, $"Retrying request {ctx.GetType()} with new userdata");
                await _inner.Apply(ctx).ConfigureAwait(false);
                Logger.Info(this, $"Retried request {ctx.GetType()} with new userdata");
            }
            catch (ApiCallException ex)
            {
                // A retry still rejected with 401 or 403 becomes a 503 with a localized message;
                // any other ApiCallException is rethrown as it is.
                switch ((HttpStatusCode)ex.ErrorCode)
                {
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Forbidden:
                        throw new ApiCallException(503, SR.ServiceUnavailable);
                }

                throw;
            }
        }

        /// <summary>
        /// All three conditions must hold: a non-empty refresh token (null UserData counts as
        /// empty), WmStatusCode of zero, and status 401 or 403. For example, a 401 with
        /// WmStatusCode 5 returns false.
        /// </summary>
        private static bool CanRefreshToken<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx,
            ApiCallException ex)
        {
            if (string.IsNullOrEmpty(ctx.UserData?.RefreshToken))
                return false;

            if (ex.WmStatusCode != 0)
            {
                return false;
            }

            switch ((HttpStatusCode)ex.ErrorCode)
            {
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Network errors are only logged; every other exception is also reported to Tracker. Both
        /// are rethrown.
        /// </summary>
        private async Task<UserData> GetNewAccessToken(UserData ud, string key)
        {
            try
            {
                Logger.Info(this, "GetNewAccessToken " + ud.UserName + " " + key);
                return await SingletonTaskExecutor.Execute(() => UpdateToken(ud, key), "GetNewAccessToken_" + ud.GetUserKey()).ConfigureAwait(false);
            }
            catch (NetworkErrorException e)
            {
                Logger.Exception(this, e);
                throw;
            }
            catch (Exception e)
            {
                Logger.Exception(this, e);
                Tracker.Report(e);
                throw;
            }
        }

        /// <summary>
        /// True only when an entry exists and is newer than two minutes: a refresh 90 seconds ago
        /// gives true, one 150 seconds ago gives false.
        /// </summary>
        private bool UpdatedRecently(string user)
        {
            if (UpdateTimes.TryGetValue(user, out var v))
            {
                return v > DateTime.UtcNow.AddMinutes(-2);
            }

            return false;
        }

        /// <summary>
        /// The stored record, not the caller's copy, supplies the refresh token, so a refresh token
        /// replaced by an earlier refresh is not reused.
        /// </summary>
        private async Task<UserData> UpdateToken(UserData ud, string key)
        {
            Logger.Info(this, "UpdateToken " + ud.UserName + " token=" + ud.OAuthToken.GetMasked() + " key=" + key);

            var um = Resolver.Resolve<UserManager>();
            var newUd = um.GetUser(ud.UserName);
            if (newUd is null)
            {
                Logger.Info(this, "token from storage is null " + ud.UserName + " key=" + key);
                return null;
            }

            // A different stored token means another path already refreshed it; that token is
            // reused only if the refresh was under two minutes ago, otherwise a fresh refresh
            // runs with the stored refresh token (the caller's may be spent).
            if (newUd.OAuthToken != ud.OAuthToken)
            {
                Logger.Info(this, "Token already changed " + ud.UserName + " oldtoken=" + ud.OAuthToken.GetMasked()
                    + " newtoken=" + newUd.OAuthToken.GetMasked() + " key=" + key);
                if (UpdatedRecently(ud.UserName))
                {
                    UpdateModelToken(key, newUd);
                    Logger.Info(this, "Token updated recently, returning token from storage " + ud.UserName + " key=" + key);
                    return newUd;
                }
            }

            (string token, string refreshToken)  result;
            // Both branches refresh with the stored record's refresh token. Any token type other
            // than "Bearer" or "Token" throws NotImplementedException with the text "TokenType".
            switch (ud.TokenType)
            {
                case "Bearer":
                    result = await UpdateOAuthToken(newUd).ConfigureAwait(false);
                    break;
                case "Token":
                    result = await UpdateLightingToken(newUd).ConfigureAwait(false);
                    break;
                default:
                    throw new NotImplementedException(nameof(ud.TokenType));
            }

            if (string.IsNullOrEmpty(result.token))
                return null;

            // The stored refresh token is kept when the server returns none.
            string refreshToken = !string.IsNullOrEmpty(result.refreshToken)
                ? result.refreshToken : newUd.RefreshToken;

            newUd = new UserData(
                    result.token,
                    ud.UserName,
                    ud.TokenType,
                    "WMID",
                    refreshToken);

            // The time is recorded only after the user is stored, so calls within the next two
            // minutes that find this token changed return it as it is.
            um.AddUser(newUd);
            UpdateTimes[ud.UserName] = DateTime.UtcNow;
            UpdateModelToken(key, newUd);
            Logger.Info(this, "Token update finish " + ud.UserName + " newtoken=" + newUd.OAuthToken.GetMasked() + " key=" + key);

            // A LoginRenewal check-in event is queued for every refresh that reaches storage.
            CheckInUtil.QueueEventAndStartUpload(CheckInEventType.LoginRenewal, 0, newUd.UserName);

            return newUd;
        }

        /// <summary>
        /// Does nothing when there is no bound model or it belongs to another user name.
        /// </summary>
        private void UpdateModelToken(string key, UserData result)
        {
            if (_model?.UserName == result.UserName)
            {
                Logger.Info(this, "CurrentUser updated " + result.UserName + " newtoken=" + result.OAuthToken.GetMasked()
                    + " key=" + key);
                _model.UserData = result;
            }
        }

        private async Task<(string token, string refreshToken)> UpdateLightingToken(UserData ud)
        {
            Logger.Info(this, "UpdateLightingToken " + ud.UserName);
            var request = new TalvoTor.Api.Requests.Login.RefreshTokenRequest(ud.RefreshToken);
            // Sent through NoUserModel.Instance rather than through this handler's own chain.
            TalvoTorWebModelsLoginTokensResult response =
                await NoUserModel.Instance.Execute<TalvoTorWebModelsLoginTokensResult, ILoginApi>(
                    request).ConfigureAwait(false);

            return (response.Token, response.RefreshToken);
        }

        private Task<(string token, string refreshToken)> UpdateOAuthToken(UserData ud)
        {
            Logger.Info(this, "UpdateOAuthToken " + ud.UserName);
            var oauth = Resolver.Resolve<IOAuthApi>();
            return oauth.RefreshAccessToken(ud.RefreshToken);
        }

    }
}
