/*
 * Declares asynchronous exchange calls. Rates are queried by a pair of strings, an exchange is
 * started from a model, and details and completion are both addressed by a Guid operation id. Each
 * call has a WithHttpInfo twin that wraps the same result in an ApiResponse.
 */
using System;
using System.Threading.Tasks;
using RestSharp.Portable;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IExchangeApi : IApiAccessor
    {
        /// <summary>
        /// Yields no value when awaited; the WithHttpInfo form below returns an
        /// ApiResponse&lt;object&gt; instead.
        /// </summary>
        Task ExchangeCompleteAsync(Guid operationId);

        Task<ApiResponse<object>> ExchangeCompleteAsyncWithHttpInfo(Guid operationId);
        Task<TalvoTorWebModelsExchangeDetailsModel> ExchangeGetDetailsAsync(Guid operationId);

        Task<ApiResponse<TalvoTorWebModelsExchangeDetailsModel>> ExchangeGetDetailsAsyncWithHttpInfo(Guid operationId);
        Task<TalvoTorWebModelsExchangeRates> ExchangeGetRatesAsync(string from, string to);

        Task<ApiResponse<TalvoTorWebModelsExchangeRates>> ExchangeGetRatesAsyncWithHttpInfo(string from, string to);
        Task<TalvoTorWebModelsInitiateTransactionResult> ExchangeInitiateAsync(TalvoTorWebModelsExchangeInitiateModel model);

        Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> ExchangeInitiateAsyncWithHttpInfo(TalvoTorWebModelsExchangeInitiateModel model);

    }
}
