using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IServiceCancellationApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task ServiceCancellationCompleteAsync (Guid operationId);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> ServiceCancellationCompleteAsyncWithHttpInfo (Guid operationId);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsServiceCancellationDetailsModel</returns>
        Task<TalvoTorWebModelsServiceCancellationDetailsModel> ServiceCancellationGetDetailsAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsServiceCancellationDetailsModel</returns>
        Task<ApiResponse<TalvoTorWebModelsServiceCancellationDetailsModel>> ServiceCancellationGetDetailsAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsInitiateTransactionResult</returns>
        Task<TalvoTorWebModelsInitiateTransactionResult> ServiceCancellationInitiateAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsInitiateTransactionResult</returns>
        Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> ServiceCancellationInitiateAsyncWithHttpInfo ();
        #endregion Asynchronous Operations
    }
}
