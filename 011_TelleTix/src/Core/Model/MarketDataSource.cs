/*
 * Provides one user's market data: section, currency and top-section lists, a flattened section
 * view, per-id goods, sellers and purchases, the chosen currency, and purchase completion. The
 * three list sources use the common cache, while per-id item sources come from a bag built on the
 * user cache. FlatSections is computed from Sections by awaiting Sections.Get and then flattening
 * the section tree. Currency choice is stored in the client settings resolved from Ioc, and on
 * read it is checked against the loaded Currencies list.
 */
using App.Core.Model;
using Api.Core;
using IO.Swagger.Model;
using System;
using System.Linq;
using System.Threading.Tasks;
using TalvoTor.Api.Requests.Market;
using TelleTix.Core.Caching;
using TelleTix.Core.Settings;
using TelleTix.Extensions;

namespace TelleTix.Core.Model
{
    public class MarketDataSource
    {      
        private readonly QuaritroUserModel _user;
        private readonly DataSourceBag _dsBag;
        private const string DefaultCurrency = "WMZ";

        public CacheableListDataSource<TalvoTorWebModelsMarketSectionModel> Sections { get;}
        public CacheableListDataSource<TalvoTorWebModelsMarketCurrency> Currencies { get; }
        public CacheableListDataSource<TalvoTorWebModelsMarketTopSectionModel> TopSections { get; }
        public ListDataSource<TalvoTorWebModelsMarketSectionModel> FlatSections { get; }

        public string GetSelectedCurrecy()
        {
            var settings = Ioc.Resolver.Resolve<QuaritroClientSettings>();
            
            // When no currency is stored, DefaultCurrency is used; while Currencies is still
            // empty, this value is returned without any check.
            var selectedCurrency = settings.MarketCurrency ?? DefaultCurrency;
            if(Currencies.Count == 0) return selectedCurrency;
            if (Currencies.Items.Any(x => x.Name == selectedCurrency)) return selectedCurrency;

            // A stored currency that is missing from the loaded list falls back to the first
            // listed one: with a stored "X" and items [A, B], the result is A.
            return Currencies.Items.FirstOrDefault()?.Name ?? DefaultCurrency;            
        }

        /// <summary>
        /// Only writes the setting, with no validation; if the value is not among the loaded
        /// currencies, the next GetSelectedCurrecy returns the first listed currency instead.
        /// </summary>
        public void SetSelectedCurrecy(string c)
        {
            var settings = Ioc.Resolver.Resolve<QuaritroClientSettings>();
            settings.MarketCurrency = c;
        }

        public CacheableItemDataSource<TalvoTorWebModelsMarketGoodModel> GetGood(int id)
        {
            var currency = GetSelectedCurrecy();
            return GetGood(id, currency);
        }

        /// <summary>
        /// The cache key includes both id and currency, so the same good in two currencies is
        /// cached as two separate entries, such as GetGood_5_A and GetGood_5_B.
        /// </summary>
        public CacheableItemDataSource<TalvoTorWebModelsMarketGoodModel> GetGood(int id, string currency)
        {
            return _dsBag.GetItemDs(
                $"GetGood_{id}_{currency}",
                (a, m) => a.Execute(new GetGoodRequest(id, currency))); 
        }

        public CacheableItemDataSource<TalvoTorWebModelsMarketSellerModel> GetSeller(int id)
        {
            return _dsBag.GetItemDs(
                $"GetSeller_{id}",
                (a, m) => a.Execute(new GetSellerRequest(id)));
        }

        public CacheableItemDataSource<TalvoTorWebModelsMarketPurchaseDetailsModel> GetPurchase(int id)
        {
            return _dsBag.GetItemDs(
                $"GetPurchase_{id}",
                (a, m) => a.Execute(new GetPurchaseRequest(id)));
        }



        public MarketDataSource(QuaritroUserModel user, IAsyncCache userCache, IAsyncCache commonCache)
        {
            this._user = user;
            _dsBag = new DataSourceBag(userCache, user);

            Sections = new CacheableListDataSource<TalvoTorWebModelsMarketSectionModel>(
                commonCache,
                user,
                (a, m) => a.Execute(new GetCategoriesRequest()),
                LoadableData.ListValidity,
                canStartAsBackground: true);

            Currencies = new CacheableListDataSource<TalvoTorWebModelsMarketCurrency>(
                commonCache,
                user,
                (a, m) => a.Execute(new GetCurrenciesRequest()),
                LoadableData.ListValidity,
                canStartAsBackground: true);

            TopSections = new CacheableListDataSource<TalvoTorWebModelsMarketTopSectionModel>(
                commonCache,
                user,
                (a, m) => a.Execute(new GetTopSectionsRequest()),
                LoadableData.ListValidity,
                canStartAsBackground: true);

            // This source is not cacheable itself; each load awaits Sections (cached in the common
            // cache) and flattens every top-level section.
            FlatSections = new ListDataSource<TalvoTorWebModelsMarketSectionModel>(
                user,
                async (a, m) => 
                    (await Sections.Get(m).ConfigureAwait(false)).SelectMany(x => GetSubSections(x)).ToList());

        }

        /// <summary>
        /// Returns the node itself, then everything found by recursing into Folders, then the
        /// node's direct Sections, which are not recursed into; null Folders or Sections count as
        /// empty, and Union drops items that are equal under the type's default equality.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TalvoTorWebModelsMarketSectionModel> GetSubSections(TalvoTorWebModelsMarketSectionModel f)
        {
            var subs = f.Folders?.SelectMany(x => GetSubSections(x)) ?? new System.Collections.Generic.List<TalvoTorWebModelsMarketSectionModel>();
            var sections = f.Sections ?? new System.Collections.Generic.List<TalvoTorWebModelsMarketSectionModel>();

            return new[] { f }
                .Union(subs)
                .Union(sections);
        }

        public async
            Task<TalvoTorWebModelsMarketMarketPurchaseResult>
            Complete(Guid operationId)
        {
            var result = await _user.Execute(
                new CompletePurchaseRequest(operationId))
                .ConfigureAwait(false);

            // These run after the await, so they are skipped if the completion request throws;
            // each call sets an update time for a fixed key.
            global::Api.Core.UpdateTimes.SetTime(12);
            global::Api.Core.UpdateTimes.SetTime(1);
            global::Api.Core.UpdateTimes.SetTime(800);

            return result;
        }



    }
}
