/*
 * Groups the purse-related data sources of one user behind a single object. Shared sources are
 * built on first access through Lazy wrappers, and per-argument sources come from a DataSourceBag
 * keyed by their arguments. Card top-up and withdrawal operations go straight through the user
 * model without caching. The combined purse list loads the pseudo and own purse sources together
 * and merges their items, so it depends on those two Lazy fields.
 */
using Api.Core.Requests.UserPurses;
using App.Core.Model;
using IO.Swagger.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using TelleTix.Core.Caching;
using TalvoTor.Api.Requests.MenuActions;
using TalvoTor.Api.Requests.Purses;
using TalvoTor.Api.Requests.PurseTypes;
using TalvoTor.Api.Requests.TopupFromCard;
using TalvoTor.Api.Requests.WithdrawToCard;
using TalvoTor.Api.Core;
using App.Core.Extensions;

namespace TelleTix.Core.Model
{
    public class PursesDataSource
    {
        /// <summary>
        /// Every Lazy field is assigned in the constructor, but its source is built only when the
        /// matching property is first read.
        /// </summary>
        private readonly Lazy<CommonPursesDataSource> _allPurses;
        private readonly Lazy<WmPursesDataSource> _wmPurses;
        private readonly Lazy<PseudoPursesDataSource> _pPurses;
        private readonly Lazy<CacheableListDataSource<TalvoTorWebModelsPursesPseudoPurseSystem>> _pps;
        private readonly Lazy<CacheableListDataSource<TalvoTorWebModelsPurseTypesPurseType>> _wmpt;
        private readonly Lazy<CacheableItemDataSource<TalvoTorWebModelsPurseTypesPurseType>> _dpt;
        private readonly Lazy<CacheableListDataSource<TalvoTorWebModelsTopupFromCardCardTopupLimit>> _tcl;
        private readonly Lazy<CacheableListDataSource<TalvoTorWebModelsTopupFromCardCardTopupLimit>> _wtcl;
        private readonly QuaritroUserModel _user;
        private readonly DataSourceBag _dsBag;

        /// <summary>
        /// AllPurses reads both the pseudo and own purse sources when it loads, so touching it also
        /// builds those two.
        /// </summary>
        public CommonPursesDataSource AllPurses => _allPurses.Value;
        /// <summary>
        /// Whether the user holds purses of his own (loaded purse list not empty).
        /// </summary>
        public bool IsRegistered => WmPurses.Count > 0;
        public WmPursesDataSource WmPurses => _wmPurses.Value;
        public PseudoPursesDataSource PseudoPurses => _pPurses.Value;
        public CacheableListDataSource<TalvoTorWebModelsPursesPseudoPurseSystem> PseudoPurseSystems => _pps.Value;
        public CacheableListDataSource<TalvoTorWebModelsPurseTypesPurseType> WmPurseTypes => _wmpt.Value;
        public CacheableItemDataSource<TalvoTorWebModelsPurseTypesPurseType> DefaultPurseType => _dpt.Value;

        public CacheableListDataSource<TalvoTorWebModelsTopupFromCardCardTopupLimit> TopupFromCardLimits =>
            _tcl.Value;

        public CacheableListDataSource<TalvoTorWebModelsTopupFromCardCardTopupLimit> WithdrawToCardLimits =>
            _wtcl.Value;

        public CacheableItemDataSource<TalvoTorWebModelsPurseActionsMenuActionsModel> GetPurseSendActions(
            string name, int? systemid)
        {
            // The key embeds both arguments, so each purse and system pair uses its own key: name
            // X with system 5 gives PurseSend_X_5, and a null system id gives PurseSend_X_.
            return _dsBag.GetItemDs($"PurseSend_{name}_{systemid}",
                (m, mode) => m.Execute(
                    new PurseSendActionsRequest(name) {SystemId = systemid}, false),
                LoadableData.ListValidity, true);
        }

        public CacheableItemDataSource<TalvoTorWebModelsPurseActionsMenuActionsModel> GetPurseTopupActions(
            string name, int? systemid)
        {
            return _dsBag.GetItemDs($"PurseTopup_{name}_{systemid}",
                (m, mode) => m.Execute(
                    new PurseTopupActionsRequest(name){SystemId = systemid}, false),
                LoadableData.ListValidity, true);
        }

        /// <summary>
        /// The wmid string is part of the key, so each wmid uses its own cache key.
        /// </summary>
        public CacheableListDataSource<string> GetUserPurses(string wmid)
        {
            return _dsBag.GetListDs("GetUserPurses_" + wmid, (m, mode) =>
                m.Execute(new GetUserPursesRequest(wmid), false),
                LoadableData.ListValidity, true);
        }

        /// <summary>
        /// The card string is part of the key, and the withdrawal and top-up currency keys have
        /// different prefixes, so one card yields two separate keys.
        /// </summary>
        public CacheableListDataSource<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>
            GetWithdrawToCardCurrencies(string card)
        {
            return _dsBag.GetListDs("GetWithdrawToCardCurrencies_" + card, (m, mode) =>
                m.Execute(new GetWithdrawToCardCurrenciesRequest(card), false),
                LoadableData.ListValidity, true);
        }

        public CacheableListDataSource<TalvoTorWebModelsTopupFromCardCurrencyByCardModel> GetTopupFromCardCurrencies(
            string card)
        {
            return _dsBag.GetListDs("GetTopupFromCardCurrencies_" + card, (m, mode) =>
                m.Execute(new GetTopupFromCardCurrenciesRequest(card), false),
                LoadableData.ListValidity, true);
        }

        /// <summary>
        /// Only assigns the Lazy wrappers and the bag, without making any request, so every request
        /// waits until a property or method is used.
        /// </summary>
        public PursesDataSource(QuaritroUserModel user, IAsyncCache userCache, IAsyncCache commonCache)
        {
            _user = user;
            _dsBag = new DataSourceBag(userCache, user);
            _wmPurses = CreateDataSource(() => new WmPursesDataSource(userCache, user));
            _pPurses = CreateDataSource(() => new PseudoPursesDataSource(userCache, user));
            _pps = CreateDataSource(() =>
                new CacheableListDataSource<TalvoTorWebModelsPursesPseudoPurseSystem>(userCache, user,
                    (m, mode) => m.Execute(new GetPseudoPurseSystemsRequest(), false),
                    LoadableData.ListValidity, true));
            // Purse types use HourValidity and the default type uses DayValidity, while the other
            // lists here use ListValidity.
            _wmpt = CreateDataSource(() =>
                new CacheableListDataSource<TalvoTorWebModelsPurseTypesPurseType>(userCache, user,
                    (m, mode) => m.Execute(new global::Api.Core.Requests.GetPurseTypesRequest(), false),
                    LoadableData.HourValidity, true));
            _dpt = CreateDataSource(() =>
                new CacheableItemDataSource<TalvoTorWebModelsPurseTypesPurseType>(userCache, user,
                    (m, mode) => m.Execute(new TalvoTor.Api.Requests.PurseTypes.GetDefaultRequest(), false),
                    LoadableData.DayValidity, true));
            // The two limit lists share an element type, and each is given its own name string.
            // Both pass false as the final argument, where the other sources pass true.
            _tcl = CreateDataSource(() =>
                new CacheableListDataSource<TalvoTorWebModelsTopupFromCardCardTopupLimit>(userCache, user,
                    "TopupFromCardLimits",
                    (m, mode) => m.Execute(new GetCardTopupLimitsRequest(), false),
                    LoadableData.ListValidity, false));
            _wtcl = CreateDataSource(() =>
                new CacheableListDataSource<TalvoTorWebModelsTopupFromCardCardTopupLimit>(userCache, user,
                    "WithdrawToCardLimits",
                    (m, mode) => m.Execute(new GetLimitsRequest(), false),
                    LoadableData.ListValidity, false));

            _allPurses = CreateDataSource(() => new CommonPursesDataSource(user, async (m, mode) =>
            {
                // Both loads start before either is awaited, so the two requests run concurrently.
                // Task.WhenAll rethrows if either load fails, and the merge then never runs.
                var lpp = _pPurses.Value.Load(mode);
                var lwp = _wmPurses.Value.Load(mode);

                // Unlike the other awaits in these files, this one uses ConfigureAwait(true), so
                // the continuation resumes on the captured context when there is one.
                await Task.WhenAll(lpp, lwp).ConfigureAwait(true);

                var pp = _pPurses.Value.Items;
                var wp = _wmPurses.Value.Items;

                // Pseudo purses come first, then own purses. Union drops items that CommonPurse
                // equality treats as duplicates, and ToList materializes the result.
                return pp.Select(x => new CommonPurse(x)).Union(wp.Select(x => new CommonPurse(x))).ToList();
            }));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected static Lazy<T> CreateDataSource<T>(Func<T> func)
        {
            // ExecutionAndPublication runs each factory at most once, even when the first access
            // is concurrent. Lazy also caches an exception thrown by the factory, so a failed
            // construction is not retried.
            return new Lazy<T>(func, LazyThreadSafetyMode.ExecutionAndPublication);
        }

        public Task<TalvoTorWebModelsTopupFromCardTopupFromCardResultModel> TopupFromCardInitiate(string purse,
            int systemId, TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel model)
        {
            // These three operations return the request task directly, and nothing is cached or
            // invalidated.
            return _user.Execute(new InitiateRequest(purse, systemId, model), false);
        }

        public Task<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> GetTopupFromCardMethods(string purse,
            int systemId, TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model)
        {
            return _user.Execute(new GetCardTopupMethodsRequest(purse, systemId, model), false);
        }

        public Task<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> GetWithdrawToCardMethods(string purse,
            int systemId, TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model)
        {
            return _user.Execute(new GetWithdrawToCardMethodsRequest(purse, systemId, model), false);
        }
    }
}
