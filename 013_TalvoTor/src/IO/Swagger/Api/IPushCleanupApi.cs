using System;
using System.Threading.Tasks;
using IO.Swagger.Client;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IPushCleanupApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task PushCleanupDeleteRegistrationIdAsync (string regId, string user, int type);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> PushCleanupDeleteRegistrationIdAsyncWithHttpInfo (string regId, string user, int type);
        #endregion Asynchronous Operations
    }
}
