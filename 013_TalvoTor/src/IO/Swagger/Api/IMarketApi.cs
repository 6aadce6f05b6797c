/*
 * Declares asynchronous marketplace calls: browsing categories, top sections, section contents and
 * search with page and pageSize; reading goods, sellers, feedback, discounts and purchase history
 * by int id; pricing; and a purchase initiated with a model and completed by a Guid operation id.
 * Optional currency, sorting, goodId and systemId parameters default to null and may be omitted.
 * Each call pairs with a WithHttpInfo form that returns an ApiResponse.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp.Portable;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IMarketApi : IApiAccessor
    {
        /// <summary>
        /// Takes the int id and a price model, and returns a CalculatePriceResult model rather than
        /// a bare number.
        /// </summary>
        Task<TalvoTorWebModelsMarketCalculatePriceResult> MarketCalculatePriceAsync(int id, TalvoTorWebModelsMarketCalculatePriceModel model);

        Task<ApiResponse<TalvoTorWebModelsMarketCalculatePriceResult>> MarketCalculatePriceAsyncWithHttpInfo(int id, TalvoTorWebModelsMarketCalculatePriceModel model);
        /// <summary>
        /// Keyed by a Guid operation id, unlike the int ids used elsewhere in this interface.
        /// Returns a MarketPurchaseResult.
        /// </summary>
        Task<TalvoTorWebModelsMarketMarketPurchaseResult> MarketCompleteAsync(Guid operationId);

        Task<ApiResponse<TalvoTorWebModelsMarketMarketPurchaseResult>> MarketCompleteAsyncWithHttpInfo(Guid operationId);
        Task<List<TalvoTorWebModelsMarketSectionModel>> MarketGetCategoriesAsync();

        Task<ApiResponse<List<TalvoTorWebModelsMarketSectionModel>>> MarketGetCategoriesAsyncWithHttpInfo();
        Task<List<TalvoTorWebModelsMarketCurrency>> MarketGetCurrenciesAsync();

        Task<ApiResponse<List<TalvoTorWebModelsMarketCurrency>>> MarketGetCurrenciesAsyncWithHttpInfo();
        /// <summary>
        /// currency defaults to null; MarketGetGoodAsync and MarketGetSectionAsync accept it the
        /// same way.
        /// </summary>
        Task<TalvoTorWebModelsMarketDiscountModel> MarketGetDiscountAsync(int id, string currency = null);

        Task<ApiResponse<TalvoTorWebModelsMarketDiscountModel>> MarketGetDiscountAsyncWithHttpInfo(int id, string currency = null);
        /// <summary>
        /// goodId is a nullable, optional trailing parameter. page and pageSize are required ints,
        /// as in MarketGetSectionAsync and MarketSearchAsync.
        /// </summary>
        Task<TalvoTorWebModelsMarketFeedbackPageModel> MarketGetFeedbackAsync(int id, int page, int pageSize, int? goodId = null);

        Task<ApiResponse<TalvoTorWebModelsMarketFeedbackPageModel>> MarketGetFeedbackAsyncWithHttpInfo(int id, int page, int pageSize, int? goodId = null);
        Task<TalvoTorWebModelsMarketGoodModel> MarketGetGoodAsync(int id, string currency = null);

        Task<ApiResponse<TalvoTorWebModelsMarketGoodModel>> MarketGetGoodAsyncWithHttpInfo(int id, string currency = null);
        Task<List<TalvoTorWebModelsMarketPurchaseHistoryItemModel>> MarketGetHistoryAsync(int id, int count);

        Task<ApiResponse<List<TalvoTorWebModelsMarketPurchaseHistoryItemModel>>> MarketGetHistoryAsyncWithHttpInfo(int id, int count);
        Task<TalvoTorWebModelsMarketPurchaseDetailsModel> MarketGetPurchaseAsync(int id);

        Task<ApiResponse<TalvoTorWebModelsMarketPurchaseDetailsModel>> MarketGetPurchaseAsyncWithHttpInfo(int id);
        Task<TalvoTorWebModelsMarketSectionContentModel> MarketGetSectionAsync(int id, int page, int pageSize, string currency = null, int? sorting = null);

        Task<ApiResponse<TalvoTorWebModelsMarketSectionContentModel>> MarketGetSectionAsyncWithHttpInfo(int id, int page, int pageSize, string currency = null, int? sorting = null);
        Task<TalvoTorWebModelsMarketSellerModel> MarketGetSellerAsync(int id);

        Task<ApiResponse<TalvoTorWebModelsMarketSellerModel>> MarketGetSellerAsyncWithHttpInfo(int id);
        Task<List<TalvoTorWebModelsMarketTopSectionModel>> MarketGetTopSectionsAsync();

        Task<ApiResponse<List<TalvoTorWebModelsMarketTopSectionModel>>> MarketGetTopSectionsAsyncWithHttpInfo();
        /// <summary>
        /// Takes the int id, a purchase model and an optional nullable systemId. Returns an
        /// InitiateResult model, distinct from the MarketPurchaseResult that MarketCompleteAsync
        /// returns.
        /// </summary>
        Task<TalvoTorWebModelsMarketInitiateResult> MarketPuchaseInitiateAsync(int id, TalvoTorWebModelsMarketPurchaseModel model, int? systemId = null);

        Task<ApiResponse<TalvoTorWebModelsMarketInitiateResult>> MarketPuchaseInitiateAsyncWithHttpInfo(int id, TalvoTorWebModelsMarketPurchaseModel model, int? systemId = null);
        Task<TalvoTorWebModelsMarketSearchResultModel> MarketSearchAsync(string query, int page, int pageSize);

        Task<ApiResponse<TalvoTorWebModelsMarketSearchResultModel>> MarketSearchAsyncWithHttpInfo(string query, int page, int pageSize);

    }
}
