/*
 * Declares an asynchronous contract with three operations: an initiate that takes a model, and
 * detail and complete calls both keyed by a Guid operationId. Each has a WithHttpInfo twin
 * returning an ApiResponse.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IPaymerPayoffApi : IApiAccessor {
        /// <summary>
        /// Complete resolves to no body, unlike the details call.
        /// </summary>
        Task PaymerPayoffCompleteAsync (Guid operationId);
        Task<ApiResponse<object>> PaymerPayoffCompleteAsyncWithHttpInfo (Guid operationId);
        Task<TalvoTorWebModelsPaymerPayoffDetailsModel> PaymerPayoffGetDetailsAsync (Guid operationId);
        Task<ApiResponse<TalvoTorWebModelsPaymerPayoffDetailsModel>> PaymerPayoffGetDetailsAsyncWithHttpInfo (Guid operationId);
        Task<TalvoTorWebModelsInitiateTransactionResult> PaymerPayoffInitiateAsync (TalvoTorWebModelsPaymerPayoffInitiateModel model);
        Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> PaymerPayoffInitiateAsyncWithHttpInfo (TalvoTorWebModelsPaymerPayoffInitiateModel model);
    }
}
