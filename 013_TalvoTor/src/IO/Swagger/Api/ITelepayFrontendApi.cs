using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ITelepayFrontendApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTelepayPaymentRequestResult</returns>
        Task<TalvoTorWebModelsTelepayPaymentRequestResult> TelepayFrontendCompleteAsync (Guid operationId);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTelepayPaymentRequestResult</returns>
        Task<ApiResponse<TalvoTorWebModelsTelepayPaymentRequestResult>> TelepayFrontendCompleteAsyncWithHttpInfo (Guid operationId);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTelepayFrontendContractorModel</returns>
        Task<TalvoTorWebModelsTelepayFrontendContractorModel> TelepayFrontendGetContractorAsync (int id);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTelepayFrontendContractorModel</returns>
        Task<ApiResponse<TalvoTorWebModelsTelepayFrontendContractorModel>> TelepayFrontendGetContractorAsyncWithHttpInfo (int id);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTelepayFrontendContractorModel></returns>
        Task<List<TalvoTorWebModelsTelepayFrontendContractorModel>> TelepayFrontendGetContractorsAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTelepayFrontendContractorModel></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTelepayFrontendContractorModel>>> TelepayFrontendGetContractorsAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTelepayPaymentStatusResult</returns>
        Task<TalvoTorWebModelsTelepayPaymentStatusResult> TelepayFrontendGetDetailsAsync (Guid contextId);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTelepayPaymentStatusResult</returns>
        Task<ApiResponse<TalvoTorWebModelsTelepayPaymentStatusResult>> TelepayFrontendGetDetailsAsyncWithHttpInfo (Guid contextId);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel</returns>
        Task<TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel> TelepayFrontendGetPaymentDetailsAsync (Guid operationId);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel</returns>
        Task<ApiResponse<TalvoTorWebModelsTelepayTelepayFrontendPaymentDetailsModel>> TelepayFrontendGetPaymentDetailsAsyncWithHttpInfo (Guid operationId);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsInitiateTransactionResult</returns>
        Task<TalvoTorWebModelsInitiateTransactionResult> TelepayFrontendInitiateAsync (TalvoTorWebModelsTelepayInitiateFrontendPaymentModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsInitiateTransactionResult</returns>
        Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> TelepayFrontendInitiateAsyncWithHttpInfo (TalvoTorWebModelsTelepayInitiateFrontendPaymentModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTelepayPaymentStatusResult</returns>
        Task<TalvoTorWebModelsTelepayPaymentStatusResult> TelepayFrontendNextFormAsync (Guid contextId, TalvoTorWebModelsTelepayPaymentModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTelepayPaymentStatusResult</returns>
        Task<ApiResponse<TalvoTorWebModelsTelepayPaymentStatusResult>> TelepayFrontendNextFormAsyncWithHttpInfo (Guid contextId, TalvoTorWebModelsTelepayPaymentModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTelepayStartPaymentResult</returns>
        Task<TalvoTorWebModelsTelepayStartPaymentResult> TelepayFrontendStartPaymentAsync (int id, TalvoTorWebModelsTelepayStartPaymentModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTelepayStartPaymentResult</returns>
        Task<ApiResponse<TalvoTorWebModelsTelepayStartPaymentResult>> TelepayFrontendStartPaymentAsyncWithHttpInfo (int id, TalvoTorWebModelsTelepayStartPaymentModel model);
        #endregion Asynchronous Operations
    }
}
