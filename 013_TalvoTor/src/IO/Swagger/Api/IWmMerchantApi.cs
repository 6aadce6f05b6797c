/*
 * Declares the asynchronous contract for WmMerchant payments: fetching payment details by sid or
 * gid, initiating, completing by a Guid operationId, reading completed payment details, and
 * cancelling. Each operation has a plain method and a WithHttpInfo twin returning the ApiResponse
 * wrapper.
 */
using System;
using IO.Swagger.Client;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace IO.Swagger.Api
{
    public interface IWmMerchantApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <summary>
        /// sid is required; url is optional and defaults to null.
        /// </summary>
        Task WmMerchantCancelAsync (string sid, string url = null);

        Task<ApiResponse<object>> WmMerchantCancelAsyncWithHttpInfo (string sid, string url = null);
        /// <summary>
        /// Returns the same CreateResult type as TelsaNexCompleteAsync, keyed the same way by a
        /// Guid.
        /// </summary>
        Task<TalvoTorWebModelsCreateResult> WmMerchantCompleteAsync (Guid operationId);

        Task<ApiResponse<TalvoTorWebModelsCreateResult>> WmMerchantCompleteAsyncWithHttpInfo (Guid operationId);
        /// <summary>
        /// WmMerchantGetAsync and WmMerchantGet_0Async return the same type; here sid is required
        /// and gid optional.
        /// </summary>
        Task<TalvoTorWebModelsWmMerchantPaymentDetailsModel> WmMerchantGetAsync (string sid, string gid = null, string url = null);

        Task<ApiResponse<TalvoTorWebModelsWmMerchantPaymentDetailsModel>> WmMerchantGetAsyncWithHttpInfo (string sid, string gid = null, string url = null);
        Task<TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel> WmMerchantGetPaymentDetailsAsync (Guid operationId);

        Task<ApiResponse<TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel>> WmMerchantGetPaymentDetailsAsyncWithHttpInfo (Guid operationId);
        /// <summary>
        /// The mirror of WmMerchantGetAsync: gid is required here and sid optional.
        /// </summary>
        Task<TalvoTorWebModelsWmMerchantPaymentDetailsModel> WmMerchantGet_0Async (string gid, string sid = null, string url = null);

        Task<ApiResponse<TalvoTorWebModelsWmMerchantPaymentDetailsModel>> WmMerchantGet_0AsyncWithHttpInfo (string gid, string sid = null, string url = null);
        /// <summary>
        /// Yields the InitiateTransactionResult type also returned by the TelsaNex initiate calls.
        /// </summary>
        Task<TalvoTorWebModelsInitiateTransactionResult> WmMerchantInitiateAsync (TalvoTorWebModelsWmMerchantInitiateModel model, string url = null);

        Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> WmMerchantInitiateAsyncWithHttpInfo (TalvoTorWebModelsWmMerchantInitiateModel model, string url = null);
        #endregion Asynchronous Operations
    }
  
}
