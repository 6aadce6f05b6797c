using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;
using RestSharp.Portable;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Client for 'm-transaction'. It follows the same initiate, complete and get flow as the phone
    /// transfers, with plain and WithHttpInfo forms of each call. Initiate takes an optional
    /// nullable systemId. Initiate_0 is a separate operation in which systemId is a required int,
    /// so a partner identifier is always supplied. Failures surface as ApiException unless
    /// ExceptionFactory is replaced.
    /// </summary>
    public interface IWmTransactionApi : IApiAccessor
    {
        /// <summary>Complete 'm-transaction'
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationId">Operation identifier</param>
        /// <returns>Task of TalvoTorWebModelsCreateResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsCreateResult> WmTransactionCompleteAsync(Guid operationId);

        /// <summary>Complete 'm-transaction'
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationId">Operation identifier</param>
        /// <returns>Task of ApiResponse (TalvoTorWebModelsCreateResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCreateResult>> WmTransactionCompleteAsyncWithHttpInfo(Guid operationId);
        /// <summary>Get details of 'm-transaction'
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationId">Operation identifier</param>
        /// <returns>Task of TalvoTorWebModelsWmTransactionTransDetailsModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmTransactionTransDetailsModel> WmTransactionGetAsync(Guid operationId);

        /// <summary>Get details of 'm-transaction'
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationId">Operation identifier</param>
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmTransactionTransDetailsModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmTransactionTransDetailsModel>> WmTransactionGetAsyncWithHttpInfo(Guid operationId);
        /// <summary>Create 'm-transaction'</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <param name="systemId">Partner system identifier (optional)</param>
        /// <returns>Task of TalvoTorWebModelsInitiateTransactionResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsInitiateTransactionResult> WmTransactionInitiateAsync(TalvoTorWebModelsWmTransactionInitiateTransactionModel model, int? systemId = null);

        /// <summary>Create 'm-transaction'</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <param name="systemId">Partner system identifier (optional)</param>
        /// <returns>Task of ApiResponse (TalvoTorWebModelsInitiateTransactionResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> WmTransactionInitiateAsyncWithHttpInfo(TalvoTorWebModelsWmTransactionInitiateTransactionModel model, int? systemId = null);
        /// <summary>Create 'm-transaction'</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <param name="systemId">Partner system identifier</param>
        /// <returns>Task of TalvoTorWebModelsInitiateTransactionResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsInitiateTransactionResult> WmTransactionInitiate_0Async(TalvoTorWebModelsWmTransactionInitiateTransactionModel model, int systemId);

        /// <summary>Create 'm-transaction'</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <param name="systemId">Partner system identifier</param>
        /// <returns>Task of ApiResponse (TalvoTorWebModelsInitiateTransactionResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> WmTransactionInitiate_0AsyncWithHttpInfo(TalvoTorWebModelsWmTransactionInitiateTransactionModel model, int systemId);
    }
}
