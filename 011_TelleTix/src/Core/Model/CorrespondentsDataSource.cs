/*
 * Holds a cached list of correspondents and hands out cached per-wmid item sources through a
 * DataSourceBag that shares the same cache and user. Writes that alter the list await their
 * request and then invalidate. Permission, push-setting and reject calls return the request task
 * directly, without any cache step. Nick lookup first searches the correspondent list, then falls
 * back to the user model for that wmid.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using Api.Portable.Core;
using App.Core;
using App.Core.Exceptions;
using App.Core.Model;
using Xamarin.Forms;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api.Requests;
using TalvoTor.Api.Requests.Notifications;

namespace TelleTix.Core.Model
{
    public class CorrespondentsDataSource : CacheableListDataSource<TalvoTorWebModelsCorrespondentsCorrespondent>
    {
        /// <summary>
        /// Entries are keyed by a request-name prefix plus the wmid, so each wmid gets its own
        /// cached item source.
        /// </summary>
        private readonly DataSourceBag _dsBag;
        private readonly QuaritroUserModel _user;

        #region redirects

        public CacheableItemDataSource<TalvoTorWebModelsUserPassportUserPassportData> GetUserPassport(string wmid)
        {
            return _dsBag.GetItemDs("GetUserPassport_" + wmid, (a, m) => a.Execute(new GetUserPassportRequest(wmid), false));
        }

        public CacheableItemDataSource<TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations> GetCorrAuthorizations(string wmid)
        {
            return _dsBag.GetItemDs("GetCorrespondentAuthorizations_" + wmid,
                (a, m) => a.Execute(new GetCorrespondentAuthorizationsRequest(wmid), false));
        }

        #endregion

        public CorrespondentsDataSource(QuaritroUserModel user, IAsyncCache cache)
            : base(cache, user, (a, m) => a.Execute(new GetCorrespondentsRequest(), false))
        {
            _user = user;
            _dsBag = new DataSourceBag(cache, user);
        }

        public async Task Add(string wmid)
        {
            await User.Execute(new AddCorrespondentRequest(wmid), false).ConfigureAwait(false);
            InvalidateCache();
        }

        public async Task Delete(string wmid)
        {
            await User.Execute(new DeleteCorrespondentRequest(wmid), false).ConfigureAwait(false);
            InvalidateCache();
        }

        /// <summary>
        /// Not cached here: every call sends a fresh request and returns its task unchanged.
        /// </summary>
        public Task<TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions> GetPermissions(string wmid)
        {
            return User.Execute(new GetPermissionsRequest(wmid), false);
        }

        public Task<TalvoTorWebModelsNotificationsCorrPushSettingModel> GetPushConfig(string wmid)
        {
            return User.Execute(new GetCorrPushSettingsRequest(wmid), false);
        }

        public Task ChangePushConfig(string wmid, TalvoTorWebModelsNotificationsCorrPushSettingModel m)
        {
            return User.Execute(new SetCorrPushSettingsRequest(wmid, m), false);
        }

        public async Task Change(string wmid, string nick)
        {
            await User.Execute(new ChangeCorrespondentRequest(wmid, nick), false).ConfigureAwait(false);
            // The nick is readable from both the user model for this wmid and the correspondent
            // list, so both are invalidated.
            _user.GetUser(wmid).InvalidateCache();
            InvalidateCache();
        }

        public Task ChangePermissions(string wmid, UserPermissions permissions)
        {
            return User.Execute(new ChangeCorrespondentPermissionsRequest(wmid, permissions), false);
        }

        public async Task AcceptAuthRequest(long id)
        {
            await User.Execute(new AcceptAuthRequestRequest(id), false).ConfigureAwait(false);
            InvalidateCache();
        }

        /// <summary>
        /// Unlike AcceptAuthRequest, this does not invalidate the list.
        /// </summary>
        public Task RejectAuthRequest(long id)
        {
            return User.Execute(new RejectAuthRequestRequest(id), false);
        }

        public override void InvalidateCache()
        {
			UpdateTimes.SetTime(20);
            base.InvalidateCache();
        }

        /// <summary>
        /// Получить ник корреспондента
        /// </summary>
        /// <param name="wmid">Wmid корреспондента</param>
        public Task<string> GetNick(string wmid) => ApiExceptionIgnoreTaskHelper.Wrap(async () =>
        {
            // The list is loaded first, so a matching correspondent's nick wins even when it is
            // null. Only a wmid that is missing from the list falls through to loading the user
            // model.
            await Load().ConfigureAwait(false);
            var corr = Items?.FirstOrDefault(x => x.Wmid == wmid);
            if (corr != null)
            {
                return corr.Nick;
            }

            var user = _user.GetUser(wmid);
            await user.Load().ConfigureAwait(false);

            // An empty nick, a missing one or the literal "n/a" all become null, so "n/a" yields
            // null and "Bob" yields "Bob".
            return string.IsNullOrEmpty(user.Data?.Nick) || user.Data?.Nick == "n/a"
                ? null
                : user.Data?.Nick;
        });

        /// <summary>
        /// Получить ник корреспондента только из кэша
        /// </summary>
        /// <param name="wmid">Wmid корреспондента</param>
        public string GetCachedNick(string wmid)
        {
            // Nothing is loaded here. When the list data is not valid, the method returns null at
            // once, even if the user model holds a nick.
            if (!IsDataValid()) return null;

            var corr = Items?.FirstOrDefault(x => x.Wmid == wmid);
            if (corr != null)
            {
                return corr.Nick;
            }
			// The user model is read as it stands, without Load, so Data that has not been loaded
			// gives null.
			var user = _user.GetUser(wmid);

            return !string.IsNullOrEmpty(user.Data?.Nick) && user.Data?.Nick != "n/a" ? user.Data?.Nick : null;
        }
    }
}
