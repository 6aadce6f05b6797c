using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ITopupFromCardApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTopupFromCardCardTopupLimit></returns>
        Task<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>> TopupFromCardGetCardTopupLimitsAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTopupFromCardCardTopupLimit></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>>> TopupFromCardGetCardTopupLimitsAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId"> (optional)</param>
        /// <returns>List<TalvoTorWebModelsTopupFromCardCardTopupMethod></returns>
        Task<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> TopupFromCardGetCardTopupMethodsAsync (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int? systemId = null);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId"> (optional)</param>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTopupFromCardCardTopupMethod></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>>> TopupFromCardGetCardTopupMethodsAsyncWithHttpInfo (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int? systemId = null);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTopupFromCardCardTopupMethod></returns>
        Task<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> TopupFromCardGetCardTopupMethods_0Async (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int systemId);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTopupFromCardCardTopupMethod></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>>> TopupFromCardGetCardTopupMethods_0AsyncWithHttpInfo (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int systemId);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel></returns>
        Task<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>> TopupFromCardGetCurrenciesAsync (TalvoTorWebModelsTopupFromCardGetCurrenciesModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>>> TopupFromCardGetCurrenciesAsyncWithHttpInfo (TalvoTorWebModelsTopupFromCardGetCurrenciesModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId"> (optional)</param>
        /// <returns>TalvoTorWebModelsTopupFromCardTopupFromCardResultModel</returns>
        Task<TalvoTorWebModelsTopupFromCardTopupFromCardResultModel> TopupFromCardInitiateAsync (TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel model, string purse, int? systemId = null);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId"> (optional)</param>
        /// <returns>ApiResponse of TalvoTorWebModelsTopupFromCardTopupFromCardResultModel</returns>
        Task<ApiResponse<TalvoTorWebModelsTopupFromCardTopupFromCardResultModel>> TopupFromCardInitiateAsyncWithHttpInfo (TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel model, string purse, int? systemId = null);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTopupFromCardTopupFromCardResultModel</returns>
        Task<TalvoTorWebModelsTopupFromCardTopupFromCardResultModel> TopupFromCardInitiate_0Async (TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel model, string purse, int systemId);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTopupFromCardTopupFromCardResultModel</returns>
        Task<ApiResponse<TalvoTorWebModelsTopupFromCardTopupFromCardResultModel>> TopupFromCardInitiate_0AsyncWithHttpInfo (TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel model, string purse, int systemId);
        #endregion Asynchronous Operations
    }
}
