/*
 * Client contract for confirmations. A confirmation is keyed by a Guid, while the SMS status and
 * resend calls are keyed by a string smsId instead. Post starts a confirmation from a request
 * model and get reads it again, and both return the same initiate result type.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface IConfirmationApi : IApiAccessor
    {
        Task<TalvoTorWebModelsConfirmationConfirmationInitiateResult> ConfirmationGetAsync(Guid confirmationId);
        Task<ApiResponse<TalvoTorWebModelsConfirmationConfirmationInitiateResult>> ConfirmationGetAsyncWithHttpInfo(Guid confirmationId);
        Task<TalvoTorWebModelsConfirmationSmsStatusModel> ConfirmationGetSmsStatusAsync(string smsId);
        Task<ApiResponse<TalvoTorWebModelsConfirmationSmsStatusModel>> ConfirmationGetSmsStatusAsyncWithHttpInfo(string smsId);
        Task<TalvoTorWebModelsConfirmationConfirmationInitiateResult> ConfirmationPostAsync(TalvoTorWebModelsConfirmationConfirmationInitiateRequest model);
        Task<ApiResponse<TalvoTorWebModelsConfirmationConfirmationInitiateResult>> ConfirmationPostAsyncWithHttpInfo(TalvoTorWebModelsConfirmationConfirmationInitiateRequest model);
        /// <summary>
        /// Sends the answer to a confirmation. Like resend, it returns no body, so its WithHttpInfo
        /// form gives ApiResponse&lt;object&gt;.
        /// </summary>
        Task ConfirmationPutAsync(Guid confirmationId, TalvoTorWebModelsConfirmationVerifyAnswerModel model);
        Task<ApiResponse<object>> ConfirmationPutAsyncWithHttpInfo(Guid confirmationId, TalvoTorWebModelsConfirmationVerifyAnswerModel model);
        Task ConfirmationResendSmsAsync(string smsId);
        Task<ApiResponse<object>> ConfirmationResendSmsAsyncWithHttpInfo(string smsId);
    }
}
