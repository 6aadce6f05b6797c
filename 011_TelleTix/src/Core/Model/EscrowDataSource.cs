/*
 * Groups three cached escrow lists for one user (currencies, contracts and deals), each loaded by
 * its own request and stored in the user cache. All three use the list data source's default
 * validity, because no validity is passed to them.
 */
using App.Core;
using App.Core.Model;
using Api.Core;
using Api.Core.Requests.WmEscrow;
using IO.Swagger.Model;
using TelleTix.Core.Caching;

namespace TelleTix.Core.Model
{
    public class EscrowDataSource
    {
        private readonly QuaritroUserModel _user;
        private readonly DataSourceBag _dsBag;

        public CacheableListDataSource<TalvoTorWebModelsEscrowContract> Contracts { get; }
        public CacheableListDataSource<TalvoTorWebModelsEscrowDeal> Deals { get; }
        public CacheableListDataSource<TalvoTorWebModelsEscrowCurrency> Currencies { get; }

        public EscrowDataSource(QuaritroUserModel user, IAsyncCache userCache) {
            _user = user;
            _dsBag = new DataSourceBag(userCache, user);

            // The three sources are independent and are not loaded here; each one loads on its
            // first use.
            Currencies = new CacheableListDataSource<TalvoTorWebModelsEscrowCurrency>(userCache, user,
                (a, m) => a.Execute(new GetCurrenciesRequest()));
            Contracts = new CacheableListDataSource<TalvoTorWebModelsEscrowContract>(userCache, user,
                (a, m) => a.Execute(new GetContractsRequest()));
            Deals = new CacheableListDataSource<TalvoTorWebModelsEscrowDeal>(userCache, user,
                (a, m) => a.Execute(new GetDealsRequest()));
        }
    }
}
