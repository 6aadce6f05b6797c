using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;
using RestSharp.Portable;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Client for sending money to a phone and/or card. Each call comes as a plain async form
    /// returning the model and a WithHttpInfo form returning ApiResponse with status and headers.
    /// The flow runs initiate first, then complete or get with the operation identifier that
    /// initiate returns. Failures surface as ApiException, unless ExceptionFactory is replaced to
    /// build a different exception.
    /// </summary>
    public interface IWmToPhoneApi : IApiAccessor
    {
        /// <summary>Complete to 'phone transaction to phone and/or to card'
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationId">Operation identifier</param>
        /// <returns>Task of TalvoTorWebModelsCreateResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsCreateResult> WmToPhoneCompleteAsync(Guid operationId);

        /// <summary>Complete to 'phone transaction to phone and/or to card'
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationId">Operation identifier</param>
        /// <returns>Task of ApiResponse (TalvoTorWebModelsCreateResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCreateResult>> WmToPhoneCompleteAsyncWithHttpInfo(Guid operationId);
        /// <summary>Get details of 'to phone transaction to phone and/or to card'
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationId">Operation identifier</param>
        /// <returns>Task of TalvoTorWebModelsWmToPhoneTransDetailsModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmToPhoneTransDetailsModel> WmToPhoneGetAsync(Guid operationId);

        /// <summary>Get details of 'to phone transaction to phone and/or to card'
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationId">Operation identifier</param>
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmToPhoneTransDetailsModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmToPhoneTransDetailsModel>> WmToPhoneGetAsyncWithHttpInfo(Guid operationId);
        /// <summary>Get available limits</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of List&lt;TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel>> WmToPhoneGetLimitsAsync();

        /// <summary>Get available limits</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel>>> WmToPhoneGetLimitsAsyncWithHttpInfo();
        /// <summary>Create 'to phone transaction to phone and/or to</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>Task of TalvoTorWebModelsInitiateWmToPhoneResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsInitiateWmToPhoneResult> WmToPhoneInitiateAsync(TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel model);

        /// <summary>Create 'to phone transaction to phone and/or to</summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model"></param>
        /// <returns>Task of ApiResponse (TalvoTorWebModelsInitiateWmToPhoneResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsInitiateWmToPhoneResult>> WmToPhoneInitiateAsyncWithHttpInfo(TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel model);
    }
}
