/*
 * Exposes one user's TelsaNex API as cached read sources and as write operations. Read sources
 * come from a per-user DataSourceBag under a string key built from the call's arguments, so calls
 * with equal arguments ask the bag for the same key. Write methods first send their request
 * through the user model, and only if it completes do they invalidate the cached sources the
 * change can affect and stamp UpdateTimes. Initiate-style calls and GetDetails are plain
 * pass-throughs that leave every cache alone.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Model;
using Api.Core;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api.Requests.TelsaNex;
using TalvoTor.Api.Core.TelsaNex;

namespace TelleTix.Core.Model
{
    public class TelsaNexDataSource
    {
        /// <summary>
        /// User model that executes every write request; Complete also reaches its purse caches
        /// through it.
        /// </summary>
        private readonly QuaritroUserModel _user;
        /// <summary>
        /// Creates or looks up the argument-keyed data sources against the user cache.
        /// </summary>
        private readonly DataSourceBag _dsBag;

        #region Data sources

        public CacheableListDataSource<TalvoTorWebModelsTelsaNexExchangeTypeModel> Tools { get; }

        /// <summary>
        /// Derived from Tools rather than fetched, so it has no cache entry of its own and reads
        /// whatever Tools holds.
        /// </summary>
        public ListDataSource<TalvoTorWebModelsTelsaNexExchangeTypeModel> VisibleTools { get; }

        public CacheableItemDataSource<TalvoTorWebModelsTelsaNexMyCounterQueriesModel> MyCounterQueries { get; }

        public CacheableListDataSource<TalvoTorWebModelsTelsaNexTrustedPurseModel> GetTrustedPurses(int src)
        {
            // The key includes src, so each source value gets its own cached list.
            return _dsBag.GetListDs<TalvoTorWebModelsTelsaNexTrustedPurseModel>($"GetTrustedPurses_{src}",
                (a, m) => a.Execute(new GetTrustedPursesRequest(src)),
                LoadableData.PerRequestValidity);
        }

        public CacheableItemDataSource<TalvoTorWebModelsTelsaNexQueriesModel> GetQueries(int toolId)
        {
            return _dsBag.GetItemDs<TalvoTorWebModelsTelsaNexQueriesModel>($"GetQueries_{toolId}",
                (a, m) => a.Execute(new GetQueriesRequest(toolId)),
                LoadableData.PerRequestValidity);
        }

        public CacheableItemDataSource<TalvoTorWebModelsTelsaNexCounterQueriesModel> GetCounterQueries(int id)
        {
            return _dsBag.GetItemDs<TalvoTorWebModelsTelsaNexCounterQueriesModel>($"GetCounterQueries_{id}",
                (a, m) => a.Execute(new GetCounterQueriesRequest(id)),
                LoadableData.PerRequestValidity);
        }

        public CacheableItemDataSource<TalvoTorWebModelsTelsaNexMyQueriesModel> GetMyQueries(int? purseType, QueryTypes? state)
        {
            // Writes invalidate GetMyQueries(null, null), whose key is "GetMyQueriesRequest__"; a
            // filtered variant such as purseType 3 with null state has the key
            // "GetMyQueriesRequest_3_" and is not touched by them.
            return _dsBag.GetItemDs<TalvoTorWebModelsTelsaNexMyQueriesModel>($"GetMyQueriesRequest_{purseType}_{state}",
                (a, m) =>
                {
                    // With no purse type, the parameterless request is used, so no purse filter is
                    // sent.
                    var request = purseType.HasValue ? new GetMyQueriesRequest(purseType.Value) : new GetMyQueriesRequest();
                    // State is assigned in both branches, including when it is null.
                    request.State = state;
                    return a.Execute(request);
                },
                LoadableData.PerRequestValidity);
        }

        #endregion

        public TelsaNexDataSource(QuaritroUserModel user, IAsyncCache userCache)
        {
            _user = user;
            _dsBag = new DataSourceBag(userCache, user);
            // A fixed key and ListValidity, unlike the per-request validity of the argument-keyed
            // sources.
            Tools = new CacheableListDataSource<TalvoTorWebModelsTelsaNexExchangeTypeModel>(userCache, user, "TelsaNexGetTools",
                (a, m) => a.Execute(new GetToolsRequest()),
                LoadableData.ListValidity);
            VisibleTools = new ListDataSource<TalvoTorWebModelsTelsaNexExchangeTypeModel>(user,
                async (a, m) => (await Tools.Get(m).ConfigureAwait(false)).Where(x => x.Visible == 1).ToList());
            // No validity argument is given here, so the constructor's own default applies.
            MyCounterQueries = new CacheableItemDataSource<TalvoTorWebModelsTelsaNexMyCounterQueriesModel>(userCache, user,
                (a, m) => a.Execute(new GetMyCounterQueriesRequest()));
        }

        public async Task<TalvoTorWebModelsTelsaNexQueryModel> GetBestBid(int toolId, ApiRequestMode mode = ApiRequestMode.Default)
        {
            var ds = GetQueries(toolId);
            await ds.Load().ConfigureAwait(false);
            // Takes the first query in the order the server returned it; no sorting is done here.
            // Returns null when the load leaves no data, no query list, or an empty list.
            return ds.Data?.Queries?.FirstOrDefault();
        }

        public async Task BuyCounterQuery(int id, int counterId, int stamp)
        {
            await _user.Execute(new BuyCounterQueryRequest(id, counterId, stamp));
            // Reached only if Execute did not throw, so a failed request leaves every cache as it
            // was.
            GetMyQueries(null, null).InvalidateCache();
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.TelsaNexMyCounterQueries);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.TelsaNexMyQueries);
        }

        public async Task ChangeRate(int id, int rateType, decimal rate, decimal newbuyamount, int src, int tool = 0)
        {
            await _user.Execute(new ChangeRateRequest(id, rateType, rate, newbuyamount, src));
            GetMyQueries(null, null).InvalidateCache();
            // Tool defaults to 0, and only a positive id invalidates that tool's query list; with
            // 0 only the user's own queries are dropped.
            if (tool > 0)
            {
                GetQueries(tool).InvalidateCache();
            }
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.TelsaNexMyCounterQueries);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.TelsaNexMyQueries);
        }

        public async Task DeleteQuery(int id, int src, int tool = 0)
        {
            await _user.Execute(new DeleteQueryRequest(id, src));
            GetMyQueries(null, null).InvalidateCache();
            if (tool > 0)
            {
                GetQueries(tool).InvalidateCache();
            }
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.TelsaNexMyCounterQueries);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.TelsaNexMyQueries);
        }

        public async Task Split(int id, TalvoTorWebModelsTelsaNexSplitModel model, int tool = 0)
        {
            await _user.Execute(new SplitRequest(id, model));
            GetMyQueries(null, null).InvalidateCache();
            if (tool > 0)
            {
                GetQueries(tool).InvalidateCache();
            }
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.TelsaNexMyCounterQueries);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.TelsaNexMyQueries);
        }

        /// <summary>
        /// No cache is invalidated by the initiate calls.
        /// </summary>
        public Task<TalvoTorWebModelsInitiateTransactionResult> Initiate(int src, TalvoTorWebModelsTelsaNexInitiateModel model)
        {
            return _user.Execute(new TelsaNexInitiateRequest(src, model));
        }

        public Task<TalvoTorWebModelsInitiateTransactionResult> InitiateQuick(int src, TalvoTorWebModelsTelsaNexInitiateQuickModel model)
        {
            return _user.Execute(new TelsaNexInitiateQuickRequest(src, model));
        }

        public Task<TalvoTorWebModelsTelsaNexInitiatePurseTrustResult> InitiatePurseTrust(int src, TalvoTorWebModelsTelsaNexInitiatePurseTrustModel model)
        {
            return _user.Execute(new TelsaNexInitiatePurseTrustRequest(src, model));
        }

        public Task<TalvoTorWebModelsTelsaNexDetailsModel> GetDetails(Guid operationId)
        {
            return _user.Execute(new TelsaNexGetDetailsRequest(operationId));
        }

        public async Task Complete(Guid operationId, int tool = 0)
        {
            await _user.Execute(new TelsaNexCompleteRequest(operationId)).ConfigureAwait(false);
            GetMyQueries(null, null).InvalidateCache();
            if (tool > 0)
            {
                GetQueries(tool).InvalidateCache();
            }
            // Unlike the other writes, Complete also drops both purse lists and stamps only the
            // my-queries update time.
            _user.Purses.WmPurses.InvalidateCache();
            _user.Purses.PseudoPurses.InvalidateCache();
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.TelsaNexMyQueries);
        }

        /// <summary>
        /// Invalidates nothing, not even the trusted purse lists from GetTrustedPurses.
        /// </summary>
        public async Task CompletePurseTrust(Guid operationId, TalvoTorWebModelsTelsaNexConfirmPurseTrustModel model)
        {
            await _user.Execute(new TelsaNexCompletePurseTrustRequest(operationId, model)).ConfigureAwait(false);
        }
    }
}
