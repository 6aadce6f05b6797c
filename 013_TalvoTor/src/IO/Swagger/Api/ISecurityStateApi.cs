using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ISecurityStateApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsSecurityState</returns>
        Task<TalvoTorWebModelsSecurityState> SecurityStateGetAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsSecurityState</returns>
        Task<ApiResponse<TalvoTorWebModelsSecurityState>> SecurityStateGetAsyncWithHttpInfo ();
        #endregion Asynchronous Operations
    }
}
