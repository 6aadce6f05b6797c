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
    public interface ISbpApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task SbpChangeSettingsAsync (TalvoTorWebModelsSbpSbpChangeSettingsModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> SbpChangeSettingsAsyncWithHttpInfo (TalvoTorWebModelsSbpSbpChangeSettingsModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsSbpCreateQrCodeResultModel</returns>
        Task<TalvoTorWebModelsSbpCreateQrCodeResultModel> SbpCreateQrCodeAsync (TalvoTorWebModelsSbpCreateQrCodeModel model, string purse);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsSbpCreateQrCodeResultModel</returns>
        Task<ApiResponse<TalvoTorWebModelsSbpCreateQrCodeResultModel>> SbpCreateQrCodeAsyncWithHttpInfo (TalvoTorWebModelsSbpCreateQrCodeModel model, string purse);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsSbpBankModel</returns>
        Task<TalvoTorWebModelsSbpBankModel> SbpGetDefaultBankAsync (string phone);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsSbpBankModel</returns>
        Task<ApiResponse<TalvoTorWebModelsSbpBankModel>> SbpGetDefaultBankAsyncWithHttpInfo (string phone);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsSbpSbpTopupLimit></returns>
        Task<List<TalvoTorWebModelsSbpSbpTopupLimit>> SbpGetQrTopupLimitsAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsSbpSbpTopupLimit></returns>
        Task<ApiResponse<List<TalvoTorWebModelsSbpSbpTopupLimit>>> SbpGetQrTopupLimitsAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsSbpSbpSettingsModel</returns>
        Task<TalvoTorWebModelsSbpSbpSettingsModel> SbpGetSettingsAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsSbpSbpSettingsModel</returns>
        Task<ApiResponse<TalvoTorWebModelsSbpSbpSettingsModel>> SbpGetSettingsAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task SbpMakeDefaultCompleteAsync (Guid operationId, TalvoTorWebModelsConfirmationVerifyAnswerModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> SbpMakeDefaultCompleteAsyncWithHttpInfo (Guid operationId, TalvoTorWebModelsConfirmationVerifyAnswerModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsInitiateResult</returns>
        Task<TalvoTorWebModelsInitiateResult> SbpMakeDefaultInitiateAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsInitiateResult</returns>
        Task<ApiResponse<TalvoTorWebModelsInitiateResult>> SbpMakeDefaultInitiateAsyncWithHttpInfo ();
        #endregion Asynchronous Operations
    }
}
