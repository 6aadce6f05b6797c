using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ITopupMethodsApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTopupMethodsMethodModel></returns>
        Task<List<TalvoTorWebModelsTopupMethodsMethodModel>> TopupMethodsGetAsync (string purse);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTopupMethodsMethodModel></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTopupMethodsMethodModel>>> TopupMethodsGetAsyncWithHttpInfo (string purse);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTopupMethodsMethodModel></returns>
        Task<List<TalvoTorWebModelsTopupMethodsMethodModel>> TopupMethodsGetTopupAsync (string purse);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTopupMethodsMethodModel></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTopupMethodsMethodModel>>> TopupMethodsGetTopupAsyncWithHttpInfo (string purse);
        #endregion Asynchronous Operations
    }
}
