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
    public interface IRecentApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task RecentDeleteHistoryAsync (DateTime date, bool trans, bool inv);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> RecentDeleteHistoryAsyncWithHttpInfo (DateTime date, bool trans, bool inv);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsRecentRemoveItemInfoModel></returns>
        Task<List<TalvoTorWebModelsRecentRemoveItemInfoModel>> RecentGetRemoveInfoAsync (DateTime date);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsRecentRemoveItemInfoModel></returns>
        Task<ApiResponse<List<TalvoTorWebModelsRecentRemoveItemInfoModel>>> RecentGetRemoveInfoAsyncWithHttpInfo (DateTime date);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task RecentMarkReadAsync (TalvoTorWebModelsRecentMarkReadModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> RecentMarkReadAsyncWithHttpInfo (TalvoTorWebModelsRecentMarkReadModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsRecentRecentItemsModel</returns>
        Task<TalvoTorWebModelsRecentRecentItemsModel> RecentRecentItemsAsync (int count);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsRecentRecentItemsModel</returns>
        Task<ApiResponse<TalvoTorWebModelsRecentRecentItemsModel>> RecentRecentItemsAsyncWithHttpInfo (int count);
        #endregion Asynchronous Operations
    }
}
