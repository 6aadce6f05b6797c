/*
 * Provides transaction lists that page by date. The abstract TransDataSource adds
 * LoadMore(DateTime), and three subclasses fill it for all transactions, for one purse, and for
 * one correspondent. Each first load asks for PageSize items bounded by DateTime.MaxValue, and
 * LoadMore asks for the same page size bounded by the given date. TransactionsDataSource also
 * fetches single transactions, finishes and returns them, and hands out per-purse and
 * per-correspondent sources through a DataSourceBag keyed by name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using App.Core.Model;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api;
using TalvoTor.Api.Requests.Transactions;

namespace TelleTix.Core.Model
{
    public class TransactionsDataSource : TransDataSource
    {
        private readonly QuaritroUserModel _user;
        private readonly IAsyncCache _cache;
        private readonly DataSourceBag _dsBag;
        /// <summary>
        /// Number of transactions asked for in each page, both on first load and in LoadMore.
        /// </summary>
        private const int PageSize = 100;

        /// <summary>
        /// The first page uses DateTime.MaxValue as its date bound and ignores the request mode.
        /// </summary>
        public TransactionsDataSource(QuaritroUserModel user, IAsyncCache cache) : base(cache, user, 
            (a, m) => a.Execute(new GetTransactionsBeforeRequest(DateTime.MaxValue, PageSize), false),
            LoadableData.PerRequestValidity)
        {
            _user = user;
            _cache = cache;
            // The bag shares this source's cache and user, so the child sources live in the same
            // cache.
            _dsBag = new DataSourceBag(cache, user);
        }

        public override void InvalidateCache()
        {
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);
            base.InvalidateCache();
        }

        /// <summary>
        /// Returns the page to the caller; nothing shown here adds it to this source's cached list.
        /// </summary>
        public override async Task<List<TalvoTorWebModelsTransactionsTransaction>> LoadMore(DateTime date) =>
            await User.Execute(new GetTransactionsBeforeRequest(date, PageSize), false).ConfigureAwait(false);
        
        /// <summary>
        /// With the default systemId of 0, or any value ≤ 0, the plain request is used and
        /// pursename is ignored; a positive systemId sends the id, systemId and pursename to the
        /// other request.
        /// </summary>
        public Task<TalvoTorWebModelsTransactionsTransaction> Get(long id, int systemId = 0, string pursename = null)
        {
            if (systemId <= 0)
                return User.Execute(new GetTransactionRequest(id), false);
            return User.Execute(new GetPpTransactionRequest(id, systemId, pursename), false);
        }

        /// <summary>
        /// After the request, both purse lists are invalidated because finishing a transaction can
        /// change balances.
        /// </summary>
        public async Task Finish(long id, string code, int? systemId)
        {
            await User.Execute(new FinishTransactionRequest(id, code) { SystemId = systemId}, false).ConfigureAwait(false);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Purses);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);
            _user.Purses.WmPurses.InvalidateCache();
            _user.Purses.PseudoPurses.InvalidateCache();
            // This call stamps Transactions again through the override and then clears this list.
            InvalidateCache();
        }

        /// <summary>
        /// Unlike Finish, this stamps only transactions and leaves the purse lists alone.
        /// </summary>
        public async Task Return(long id, int? systemId)
        {
            await User.Execute(new ReturnTransactionRequest(id) { SystemId = systemId }, false).ConfigureAwait(false);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);
            InvalidateCache();
        }

        /// <summary>
        /// The key includes both purse name and system id, so the same name under a different
        /// system gets its own source.
        /// </summary>
        public PurseTransactionsDataSource ByPurse(string name, int systemid) => 
            _dsBag.GetOrCreate($"TransactionsByPurse_{name}_{systemid}", 
                () => new PurseTransactionsDataSource(name, systemid, _cache, User));

        public CorrTransactionsDataSource ByCorr(string wmid) => 
            _dsBag.GetOrCreate($"TransactionsByCorr_{wmid}", () => new CorrTransactionsDataSource(wmid, User, _cache));
    }

    /// <summary>
    /// Base for the three paged transaction lists; LoadMore is the paging hook that each one fills.
    /// </summary>
    public abstract class TransDataSource : CacheableListDataSource<TalvoTorWebModelsTransactionsTransaction>
    {
        public abstract Task<List<TalvoTorWebModelsTransactionsTransaction>> LoadMore(DateTime date);
        /// <summary>
        /// Used by TransactionsDataSource, which gives no key suffix.
        /// </summary>
        protected TransDataSource(IAsyncCache cache, global::App.Core.UserModel api, Func<global::App.Core.UserModel, ApiRequestMode, Task<List<TalvoTorWebModelsTransactionsTransaction>>> func, TimeSpan perRequestValidity) : base(cache, api, func)
        {
        }

        /// <summary>
        /// Used by the purse and correspondent sources, whose key suffix keeps their cached lists
        /// apart.
        /// </summary>
        protected TransDataSource(IAsyncCache cache, global::App.Core.UserModel api, string keySuffix, Func<global::App.Core.UserModel, ApiRequestMode, Task<List<TalvoTorWebModelsTransactionsTransaction>>> func, TimeSpan period, bool isCultureDependent = false) : base(cache, api, keySuffix, func, period, isCultureDependent)
        {
        }
    }

    public class PurseTransactionsDataSource : TransDataSource
    {
        private readonly string _purse;
        private readonly int _pps;
        private const int PageSize = 100;
        
        /// <summary>
        /// The key suffix carries purse and pps, matching the values the request receives.
        /// </summary>
        public PurseTransactionsDataSource(string purse, int pps, IAsyncCache cache, global::App.Core.UserModel user) : base(cache, user,
            $"GetPurseTransactionsBefore_{purse}_{pps}",
            (a, m) => a.Execute(new GetPurseTransactionsBeforeRequest(purse, pps, DateTime.MaxValue, PageSize),
                false), 
            LoadableData.PerRequestValidity)
        {
            _purse = purse;
            _pps = pps;
        }

        /// <summary>
        /// Uses the stored purse and pps so later pages match the first page's filter.
        /// </summary>
        public override async Task<List<TalvoTorWebModelsTransactionsTransaction>> LoadMore(DateTime date) => 
            await User.Execute(new GetPurseTransactionsBeforeRequest(_purse, _pps, date, PageSize), false).ConfigureAwait(false);
    }
    
    public class CorrTransactionsDataSource : TransDataSource
    {
        private const int PageSize = 100;

        /// <summary>
        /// Same request type as the full list, narrowed by setting Wmid, with the wmid also placed
        /// in the cache key.
        /// </summary>
        public CorrTransactionsDataSource(string wmid, global::App.Core.UserModel user, IAsyncCache cache) : 
            base(cache, user, "GetCorrTransactionsBefore_" + wmid, (a, m) => a.Execute(new GetTransactionsBeforeRequest(DateTime.MaxValue, PageSize) {Wmid = wmid},
                false), LoadableData.PerRequestValidity)
        {
            Wmid = wmid;
        }

        public string Wmid { get; }
        /// <summary>
        /// Sets Wmid again on each page so paging stays on this correspondent.
        /// </summary>
        public override async Task<List<TalvoTorWebModelsTransactionsTransaction>> LoadMore(DateTime date) =>
            await User.Execute(new GetTransactionsBeforeRequest(date, PageSize) { Wmid = Wmid }, false).ConfigureAwait(false);
    }
}
