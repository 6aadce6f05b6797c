using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IRegistrationApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsRegistrationRegistrationConfirmResult</returns>
        Task<TalvoTorWebModelsRegistrationRegistrationConfirmResult> RegistrationConfirmAsync (Guid operationId, TalvoTorWebModelsRegistrationRegistrationConfirmModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsRegistrationRegistrationConfirmResult</returns>
        Task<ApiResponse<TalvoTorWebModelsRegistrationRegistrationConfirmResult>> RegistrationConfirmAsyncWithHttpInfo (Guid operationId, TalvoTorWebModelsRegistrationRegistrationConfirmModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsRegistrationInitiateResult</returns>
        Task<TalvoTorWebModelsRegistrationInitiateResult> RegistrationInitiateAsync (TalvoTorWebModelsRegistrationRegistrationInitiateModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsRegistrationInitiateResult</returns>
        Task<ApiResponse<TalvoTorWebModelsRegistrationInitiateResult>> RegistrationInitiateAsyncWithHttpInfo (TalvoTorWebModelsRegistrationRegistrationInitiateModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsRegistrationRegistrationResult</returns>
        Task<TalvoTorWebModelsRegistrationRegistrationResult> RegistrationSetPasswordAsync (Guid operationId, TalvoTorWebModelsRegistrationRegistrationSetPasswordModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsRegistrationRegistrationResult</returns>
        Task<ApiResponse<TalvoTorWebModelsRegistrationRegistrationResult>> RegistrationSetPasswordAsyncWithHttpInfo (Guid operationId, TalvoTorWebModelsRegistrationRegistrationSetPasswordModel model);
        #endregion Asynchronous Operations
    }
}
