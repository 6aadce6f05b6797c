/*
 * Declares asynchronous sign-in calls. Classic-sign, login-and-password and token logins, plus
 * confirmation by a Guid operation id, all return the same LoginResult type. A refresh call
 * returns a separate TokensResult, a lookup finds a user by a login-and-password model, and a
 * delete call takes no argument. Each call has a WithHttpInfo form that wraps the result in an
 * ApiResponse.
 */
using System;
using System.Threading.Tasks;
using RestSharp.Portable;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ILoginApi : IApiAccessor
    {
        Task<TalvoTorWebModelsLoginLoginResult> LoginClassicSignLoginAsync(TalvoTorWebModelsLoginClassicSignLoginModel model);

        Task<ApiResponse<TalvoTorWebModelsLoginLoginResult>> LoginClassicSignLoginAsyncWithHttpInfo(TalvoTorWebModelsLoginClassicSignLoginModel model);
        /// <summary>
        /// Takes only a Guid yet returns the same LoginResult as the model-based logins, so one
        /// result type covers both paths.
        /// </summary>
        Task<TalvoTorWebModelsLoginLoginResult> LoginConfirmAsync(Guid operationId);

        Task<ApiResponse<TalvoTorWebModelsLoginLoginResult>> LoginConfirmAsyncWithHttpInfo(Guid operationId);
        Task LoginDeleteAsync();

        Task<ApiResponse<object>> LoginDeleteAsyncWithHttpInfo();
        Task<TalvoTorWebModelsLoginFindUserByLoginPassResult> LoginFindUserByLoginPassAsync(TalvoTorWebModelsLoginFindUserByLoginPassModel model);

        Task<ApiResponse<TalvoTorWebModelsLoginFindUserByLoginPassResult>> LoginFindUserByLoginPassAsyncWithHttpInfo(TalvoTorWebModelsLoginFindUserByLoginPassModel model);
        Task<TalvoTorWebModelsLoginLoginResult> LoginLoginPassAsync(TalvoTorWebModelsLoginLoginPassModel model);

        Task<ApiResponse<TalvoTorWebModelsLoginLoginResult>> LoginLoginPassAsyncWithHttpInfo(TalvoTorWebModelsLoginLoginPassModel model);
        /// <summary>
        /// Returns TokensResult, not LoginResult, so its output cannot be used where a LoginResult
        /// is expected.
        /// </summary>
        Task<TalvoTorWebModelsLoginTokensResult> LoginRefreshTokenAsync(TalvoTorWebModelsLoginRefreshTokenModel model);

        Task<ApiResponse<TalvoTorWebModelsLoginTokensResult>> LoginRefreshTokenAsyncWithHttpInfo(TalvoTorWebModelsLoginRefreshTokenModel model);
        Task<TalvoTorWebModelsLoginLoginResult> LoginTokenLoginAsync(TalvoTorWebModelsLoginTokenLoginModel model);

        Task<ApiResponse<TalvoTorWebModelsLoginLoginResult>> LoginTokenLoginAsyncWithHttpInfo(TalvoTorWebModelsLoginTokenLoginModel model);

    }
}
