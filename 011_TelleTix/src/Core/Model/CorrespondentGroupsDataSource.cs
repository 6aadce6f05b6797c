/*
 * Holds a cached list of correspondent groups fetched with GetCorrespondentGroupsRequest and sends
 * add, delete and change requests through the user. Each write awaits its request and only then
 * calls InvalidateCache. The override sets UpdateTimes before running the base invalidation.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using App.Core.Model;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api.Requests.CorrespondentGroup;

namespace TelleTix.Core.Model
{
    public class CorrespondentGroupsDataSource : CacheableListDataSource<TalvoTorWebModelsCorrespondentGroupGroup>
    {
        public CorrespondentGroupsDataSource(IAsyncCache cache, QuaritroUserModel user)
            : base(cache, user, (a, m) => a.Execute(new GetCorrespondentGroupsRequest(), false))
        {
        }

        public async Task Add(string name)
        {
            // The request is awaited first, so a request that throws skips the invalidation and
            // leaves the cached list as it was.
            await User.Execute(new AddCorrespondentGroupRequest(name), false).ConfigureAwait(false);
            InvalidateCache();
        }

        public async Task Delete(Guid id)
        {
            await User.Execute(new DeleteCorrespondentGroupRequest(id), false).ConfigureAwait(false);
            InvalidateCache();
        }

        /// <summary>
        /// This overload sends a wmid with a group id. The overload below sends a group id with an
        /// expanded flag. Both invalidate afterwards.
        /// </summary>
        public async Task Change(string wmid, Guid id)
        {
            await User.Execute(new ChangeCorrespondentGroupRequest(wmid, id), false).ConfigureAwait(false);
            InvalidateCache();
        }

        public async Task Change(Guid id, bool expanded)
        {
            await User.Execute(new ChangeCorrespondentGroupRequest(id, expanded), false).ConfigureAwait(false);
            InvalidateCache();
        }

        public override void InvalidateCache()
        {
			UpdateTimes.SetTime(20);
            base.InvalidateCache();
        }
    }
}
