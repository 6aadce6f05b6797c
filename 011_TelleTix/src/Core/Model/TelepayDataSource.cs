/*
 * Gives one user's access to Telepay data, combining cached lookup lists with direct request
 * methods for the payment flow. Countries and Regions are cached in the common cache. Categories,
 * UserRegion, contractors and the history lists are cached in the per-user cache. ShortContractors
 * is built by loading Contractors and projecting each item, and EnabledShortContractors loads
 * ShortContractors and filters it, so one load runs down the chain. PaymentComplete, once its
 * request returns, stamps update times and invalidates both purse lists.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Model;
using IO.Swagger.Model;
using Api.Core;
using TelleTix.Core.Caching;
using TalvoTor.Api;
using TalvoTor.Api.Core.Telepay;
using TalvoTor.Api.Requests.Telepay;

namespace TelleTix.Core.Model
{
    public class TelepayDataSource
    {
        /// <summary>
        /// Kept for the uncached request methods and the purse invalidation in PaymentComplete.
        /// </summary>
        private readonly QuaritroUserModel _user;
        /// <summary>
        /// Holds the date-range history sources built by GetHistory, backed by the user cache.
        /// </summary>
        private readonly DataSourceBag _dsBag;

        public TelepayDataSource(QuaritroUserModel user, IAsyncCache userCache, IAsyncCache commonCache)
        {
            _user = user;
            _dsBag = new DataSourceBag(userCache, user);
            // Countries and Regions get the common cache rather than the user cache; the refresh
            // flag passed to Execute is true only when the mode is Refresh.
            Countries = new CacheableListDataSource<TalvoTorWebModelsTelepayCountry>(
                commonCache, user,
                (a, m) => a.Execute(new GetTelepayCountriesRequest(), m == ApiRequestMode.Refresh),
                LoadableData.DayValidity, true);
            Regions = new CacheableListDataSource<TalvoTorWebModelsTelepayRegion>(
                commonCache, user,
                (a, m) => a.Execute(new GetTelepayRegionsRequest(), m == ApiRequestMode.Refresh),
                LoadableData.DayValidity, true);
            Categories = new CacheableListDataSource<TalvoTorWebModelsTelepayCategory>(
                userCache, user,
                (a, m) => a.Execute(new GetTelepayCategoriesRequest(), m == ApiRequestMode.Refresh),
                LoadableData.DayValidity, true);
            // A single cached item rather than a list, loaded with the same refresh-flag rule as
            // the lists above.
            UserRegion = new CacheableItemDataSource<TalvoTorWebModelsTelepayUserGeoData>(
                userCache, user,
                (a, m) => a.Execute(new GetUserRegionRequest(), m == ApiRequestMode.Refresh),
                LoadableData.DayValidity, false);
            Contractors = new TelepayContractorsDataSource(userCache, user);
            ShortContractors = new CacheableListDataSource<ShortContractor>(
                userCache, user, 
                async (a, m) =>
                {
                    // The mode is forwarded so a Refresh here also refreshes Contractors; awaiting
                    // WhenAll on the one task just waits for that load before Items is read.
                    var loadTask = Contractors.Load(m);
                    await Task.WhenAll(loadTask).ConfigureAwait(true);
                    // Each contractor is copied into a ShortContractor, and the list is cached
                    // separately under the user cache.
                    return Contractors.Items.Select(x => new ShortContractor(x)).ToList();
                }, LoadableData.DayValidity, true);
            // This is a plain ListDataSource with no cache argument, so it is recomputed from
            // ShortContractors on each load.
            EnabledShortContractors = new ListDataSource<ShortContractor>(
                user, async (a, m) =>
                {
                    var loadTask = ShortContractors.Load(m);
                    await Task.WhenAll(loadTask).ConfigureAwait(true);
                    // ShortContractors is loaded first with the same mode, then filtered on
                    // Enabled.
                    return ShortContractors.ToList(x => x.Enabled);
                });
        }

        public CacheableListDataSource<TalvoTorWebModelsTelepayCountry> Countries { get; }
        public CacheableListDataSource<TalvoTorWebModelsTelepayRegion> Regions { get; }
        public CacheableListDataSource<TalvoTorWebModelsTelepayCategory> Categories { get; }
        public TelepayContractorsDataSource Contractors { get; }
        public CacheableListDataSource<ShortContractor> ShortContractors { get; }
        public ListDataSource<ShortContractor> EnabledShortContractors { get; }
        public CacheableItemDataSource<TalvoTorWebModelsTelepayUserGeoData> UserRegion { get; }
        /// <summary>
        /// The key formats both bounds to whole seconds, so two ranges that differ only below a
        /// second share one entry; the loader passes false whatever the mode.
        /// </summary>
        public CacheableListDataSource<TalvoTorWebModelsTelepayPayment> GetHistory(DateTime from, DateTime to) => _dsBag
            .GetListDs($"GetHistory_{from:yyyy-MM-ddTHH:mm:ss}_{to:yyyy-MM-ddTHH:mm:ss}",
                (a, m) => a.Execute(new GetTelepayHistoryRequest(from, to), false),
                LoadableData.ListValidity, false);

        /// <summary>
        /// This and the request methods below call the user directly with no caching.
        /// </summary>
        public Task<TalvoTorWebModelsTelepayPayment> GetPayment(long id) =>
            _user.Execute(new GetTelepayPaymentRequest(id), false);

        public Task<TalvoTorWebModelsTelepayPhoneContractorModel> GetPhoneContractor(string phone) =>
            _user.Execute(new GetPhoneContractorRequest(phone), false);

        public Task<TalvoTorWebModelsTelepayStartPaymentResult> StartPayment(int contractorId,
                TalvoTorWebModelsTelepayStartPaymentModel model) => _user.Execute(new TelepayFrontendStartPaymentRequest(contractorId, model), false);

        public Task<TalvoTorWebModelsInitiateTransactionResult> PaymentInitiate(TalvoTorWebModelsTelepayInitiateFrontendPaymentModel model) => _user.Execute(new TelepayPaymentInitiateRequest(model), false);

        public Task<TalvoTorWebModelsTelepayPaymentStatusResult> NextForm(Guid contextId,
            TalvoTorWebModelsTelepayPaymentModel model) =>
            _user.Execute(new TelepayNextFormRequest(contextId, model), false);

        public Task<TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel> GetDetails(Guid operationId) =>
            _user.Execute(new TelepayPaymentGetDetailsRequest(operationId), false);

        /// <summary>
        /// Finishes a payment and then marks the data it changes as stale.
        /// </summary>
        public async Task<TalvoTorWebModelsTelepayPaymentRequestResult> PaymentComplete(Guid operationId)
        {
            // ConfigureAwait(false) lets the rest of the method resume off the caller's context;
            // if the request throws, nothing below runs.
            var r = await _user.Execute(new TelepayPaymentCompleteRequest(operationId), false).ConfigureAwait(false);
            // Stamps transactions, purses and Telepay payments, because a completed payment
            // affects all three.
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Purses);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.TelepayPayment);
            // Both purse lists are invalidated because balances change after a payment.
            _user.Purses.WmPurses.InvalidateCache();
            _user.Purses.PseudoPurses.InvalidateCache();
            return r;
        }
        public Task<TalvoTorWebModelsTelepayPaymentStatusResult> GetOrderDetails(Guid operationId) =>
            _user.Execute(new TelepayPaymentGetOrderDetailsRequest(operationId), false);
    }
}
