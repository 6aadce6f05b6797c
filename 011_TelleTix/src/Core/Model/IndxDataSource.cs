/*
 * Collects one user's index-trading data: cached tools, own offers, balance and registration
 * state, plus per-tool offers and per-range trades and transactions kept in a keyed bag.
 * `Balances` is built on top of `Balance` and `Tools` and is not cached itself. Creating or
 * deleting an offer invalidates the matching per-tool offers source and `MyOffers`, then sets
 * update time 100. `IsRegistered` reads the cache first and asks the server only when the cache
 * does not already say registered.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using App.Core;
using App.Core.Exceptions;
using App.Core.Model;
using Api.Core;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api.Core.Indx;
using TalvoTor.Api.Requests.Indx;

namespace TelleTix.Core.Model
{
    public class IndxDataSource
    {
        private readonly QuaritroUserModel _user;

        private readonly DataSourceBag _dsBag;

        public CacheableListDataSource<TalvoTorWebModelsIndxToolModel> Tools { get; }
        public CacheableListDataSource<TalvoTorWebModelsIndxMyOfferModel> MyOffers { get; }
        public CacheableItemDataSource<TalvoTorWebModelsIndxBalanceModel> Balance { get; }
        public CacheableItemDataSource<TalvoTorWebModelsIndxRegistrationStateModel> RegistrationState { get; }

        public ListDataSource<BalanceModel> Balances { get; set; }

		/// <summary>
		/// Offers are kept in the bag under the key "GetOffers_" plus the tool id. `CreateOffer`
		/// and `DeleteOffer` call this method again so that they reach the same keyed source to
		/// invalidate it.
		/// </summary>
		public CacheableItemDataSource<List<TalvoTorWebModelsIndxOfferModel>> GetOffers(int toolId) {
			return _dsBag.GetItemDs<List<TalvoTorWebModelsIndxOfferModel>>(string.Format("GetOffers_{0}", toolId),
				(a, m) => a.Execute(new GetOffersRequest(toolId)), LoadableData.PerRequestValidity, false);
		}

		public CacheableListDataSource<TalvoTorWebModelsIndxTradeModel> GetTrades(int id, DateTime from, DateTime to) {
			// The key keeps only the dates of `from` and `to`, formatted as yyyy-MM-dd. Two calls
			// whose ranges differ only in time of day therefore get the same key.
			return _dsBag.GetListDs<TalvoTorWebModelsIndxTradeModel>(
				String.Format("GetTrades_{0}_{1:yyyy-MM-dd}_{2:yyyy-MM-dd}", id, from, to), (a, m) => a.Execute(new GetTradesRequest(id, from, to)),
				LoadableData.ListValidity, false);
		}

		public CacheableListDataSource<TalvoTorWebModelsIndxTransactionModel> GetTransactions(int id, DateTime from, DateTime to) {
			return _dsBag.GetListDs<TalvoTorWebModelsIndxTransactionModel>(
				string.Format("GetTransactions_{0}_{1:yyyy-MM-dd}_{2:yyyy-MM-dd}", id, from, to), (a, m) =>
					a.Execute(new GetTransactionsRequest(id, from, to)), LoadableData.ListValidity, false);
		}

		public IndxDataSource(QuaritroUserModel user, IAsyncCache userCache) {
			_user = user;
			_dsBag = new DataSourceBag(userCache, user);

            Tools = new CacheableListDataSource<TalvoTorWebModelsIndxToolModel>(userCache, user,
                (a, m) => a.Execute(new GetToolsRequest()));
            
            Balance = new CacheableItemDataSource<TalvoTorWebModelsIndxBalanceModel>(userCache, user,
                (a, m) => a.Execute(new GetBalanceRequest()), LoadableData.ListValidity, false);

			RegistrationState = new CacheableItemDataSource<TalvoTorWebModelsIndxRegistrationStateModel>(userCache, user,
				(a, m) => a.Execute(new GetRegistrationStateRequest()), LoadableData.ListValidity, false);

            MyOffers = new CacheableListDataSource<TalvoTorWebModelsIndxMyOfferModel>(userCache, user,
                (a, m) => a.Execute(new GetMyOffersRequest()));
            
            // Loads `Balance` and `Tools` concurrently, then builds one `BalanceModel` per tool,
            // pairing it with the portfolio entry whose Name matches. If the tools are A and B and
            // the portfolio holds only A, then B is paired with null, and so is every tool when
            // `Portfolio` is null.
            Balances = new ListDataSource<BalanceModel>(user,
                async (a, m) => {
                    Task balance = Balance.Load(m);
                    Task tools = Tools.Load(m);
                    await Task.WhenAll(balance, tools).ConfigureAwait(false);
                    return Tools.Items
                        .Select(x => new BalanceModel(x, Balance.Data.Portfolio?
                            .FirstOrDefault(p => p.Name == x.Name))).ToList();
                });
		}

		public async Task<bool> IsRegistered()
		{
		    // Only a cached state that says registered is trusted. A missing cached state, or one
		    // that says not registered, leads to a refresh from the server, whose answer is
		    // returned.
		    TalvoTorWebModelsIndxRegistrationStateModel cache = await RegistrationState.Get(ApiRequestMode.CacheOnly)
                .Wrap().ConfigureAwait(false);
		    if (cache != null && cache.IsRegistered)
		        return true;
		    var user = await RegistrationState.Get(ApiRequestMode.Refresh).ConfigureAwait(false);
			return user.IsRegistered;
		}

		/// <summary>
		/// Bypasses the `RegistrationState` cache and always sends a new request.
		/// </summary>
		public Task<TalvoTorWebModelsIndxRegistrationStateModel> GetRegistrationState()
		{
			return _user.Execute(new GetRegistrationStateRequest());
		}

		/// <summary>
		/// The balance carries the registered state the order book's trade taps read, so it is
		/// invalidated after registering, then update time 100 is set.
		/// </summary>
		public async Task Register()
		{
			await _user.Execute(new RegisterRequest()).ConfigureAwait(false);
			Balance.InvalidateCache();
			UpdateTimes.SetTime(100);
		}

		public async Task<long> CreateOffer(int id, TalvoTorWebModelsIndxCreateOfferModel model)
        {
            // The offer's new id is returned only after both offer sources have been invalidated
            // and the update time has been set.
            var result = await _user.Execute(new CreateOfferRequest(id, model)).ConfigureAwait(false);
			GetOffers(id).InvalidateCache();
            MyOffers.InvalidateCache();
            UpdateTimes.SetTime(100);
            return result;
        }

        /// <summary>
        /// Returns the creation result without invalidating any cached source.
        /// </summary>
        public Task<TalvoTorWebModelsCreateResult> TopupInitiate(int toolId, TalvoTorWebModelsIndxTopupModel model) {
            return _user.Execute(new TopupInitiateRequest(toolId, model));
        }

		public async Task DeleteOffer(int id) {
			await _user.Execute(new DeleteOfferRequest(id)).ConfigureAwait(false);
			GetOffers(id).InvalidateCache();
		    MyOffers.InvalidateCache();
		    UpdateTimes.SetTime(100);
		}
	}
}
