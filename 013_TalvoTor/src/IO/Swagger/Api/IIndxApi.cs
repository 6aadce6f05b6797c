/*
 * Declares asynchronous Indx calls: registration and its state, balance, the tool list, offers,
 * trades and transactions per int id, creating and deleting offers, and top-ups. Calls that return
 * nothing are plain Task, and their WithHttpInfo forms give ApiResponse<object>. The rest return a
 * model or a List of models, also wrapped by their WithHttpInfo twins.
 */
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
    public interface IIndxApi : IApiAccessor
    {
        /// <summary>
        /// IndxCreateOfferAsync and IndxTopupInitiateAsync both take an int id plus a model and
        /// return the same CreateResult type.
        /// </summary>
        Task<TalvoTorWebModelsCreateResult> IndxCreateOfferAsync(int id, TalvoTorWebModelsIndxCreateOfferModel model);

        Task<ApiResponse<TalvoTorWebModelsCreateResult>> IndxCreateOfferAsyncWithHttpInfo(int id, TalvoTorWebModelsIndxCreateOfferModel model);
        Task IndxDeleteAsync(int id);

        Task<ApiResponse<object>> IndxDeleteAsyncWithHttpInfo(int id);
        Task<TalvoTorWebModelsIndxBalanceModel> IndxGetBalanceAsync();

        Task<ApiResponse<TalvoTorWebModelsIndxBalanceModel>> IndxGetBalanceAsyncWithHttpInfo();
        Task<List<TalvoTorWebModelsIndxMyOfferModel>> IndxGetMyOffersAsync();

        Task<ApiResponse<List<TalvoTorWebModelsIndxMyOfferModel>>> IndxGetMyOffersAsyncWithHttpInfo();
        Task<List<TalvoTorWebModelsIndxOfferModel>> IndxGetOffersAsync(int id);

        Task<ApiResponse<List<TalvoTorWebModelsIndxOfferModel>>> IndxGetOffersAsyncWithHttpInfo(int id);
        Task<TalvoTorWebModelsIndxRegistrationStateModel> IndxGetRegistrationStateAsync();

        Task<ApiResponse<TalvoTorWebModelsIndxRegistrationStateModel>> IndxGetRegistrationStateAsyncWithHttpInfo();
        Task<List<TalvoTorWebModelsIndxToolModel>> IndxGetToolsAsync();

        Task<ApiResponse<List<TalvoTorWebModelsIndxToolModel>>> IndxGetToolsAsyncWithHttpInfo();
        /// <summary>
        /// Trades and transactions share a signature: an int id, plus from and to passed as strings
        /// rather than DateTime values.
        /// </summary>
        Task<List<TalvoTorWebModelsIndxTradeModel>> IndxGetTradesAsync(int id, string from, string to);

        Task<ApiResponse<List<TalvoTorWebModelsIndxTradeModel>>> IndxGetTradesAsyncWithHttpInfo(int id, string from, string to);
        Task<List<TalvoTorWebModelsIndxTransactionModel>> IndxGetTransactionsAsync(int id, string from, string to);

        Task<ApiResponse<List<TalvoTorWebModelsIndxTransactionModel>>> IndxGetTransactionsAsyncWithHttpInfo(int id, string from, string to);
        /// <summary>
        /// Takes no arguments and returns no value; IndxGetRegistrationStateAsync is the call that
        /// returns a state model.
        /// </summary>
        Task IndxRegisterAsync();

        Task<ApiResponse<object>> IndxRegisterAsyncWithHttpInfo();
        Task<TalvoTorWebModelsCreateResult> IndxTopupInitiateAsync(int id, TalvoTorWebModelsIndxTopupModel model);

        Task<ApiResponse<TalvoTorWebModelsCreateResult>> IndxTopupInitiateAsyncWithHttpInfo(int id, TalvoTorWebModelsIndxTopupModel model);

    }
}
