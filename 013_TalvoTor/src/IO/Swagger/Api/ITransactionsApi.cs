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
    public interface ITransactionsApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId"> (optional)</param>
        Task TransactionsFinishAsync (long id, TalvoTorWebModelsTransactionsFinishTransactionModel model, int? systemId = null);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> TransactionsFinishAsyncWithHttpInfo (long id, TalvoTorWebModelsTransactionsFinishTransactionModel model, int? systemId = null);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task TransactionsFinish_0Async (long id, TalvoTorWebModelsTransactionsFinishTransactionModel model, int systemId);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> TransactionsFinish_0AsyncWithHttpInfo (long id, TalvoTorWebModelsTransactionsFinishTransactionModel model, int systemId);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTransactionsTransaction</returns>
        Task<TalvoTorWebModelsTransactionsTransaction> TransactionsGetAsync (long id);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTransactionsTransaction</returns>
        Task<ApiResponse<TalvoTorWebModelsTransactionsTransaction>> TransactionsGetAsyncWithHttpInfo (long id);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTransactionsTransaction></returns>
        Task<List<TalvoTorWebModelsTransactionsTransaction>> TransactionsGetNewAsync (string wmid, TalvoTorWebModelsChatChatStatesModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTransactionsTransaction></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>> TransactionsGetNewAsyncWithHttpInfo (string wmid, TalvoTorWebModelsChatChatStatesModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="filterType"> (optional)</param>
        /// <param name="filterValue"> (optional)</param>
        /// <returns>TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        Task<TalvoTorWebModelsTransactionsTransactionsListPage> TransactionsListAsync (string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="filterType"> (optional)</param>
        /// <param name="filterValue"> (optional)</param>
        /// <returns>ApiResponse of TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        Task<ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage>> TransactionsListAsyncWithHttpInfo (string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="wmid"> (optional)</param>
        /// <returns>List<TalvoTorWebModelsTransactionsTransaction></returns>
        Task<List<TalvoTorWebModelsTransactionsTransaction>> TransactionsListAllAsync (DateTime date, int count, string wmid = null);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="wmid"> (optional)</param>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTransactionsTransaction></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>> TransactionsListAllAsyncWithHttpInfo (DateTime date, int count, string wmid = null);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        Task<TalvoTorWebModelsTransactionsTransactionsListPage> TransactionsList_0Async (string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        Task<ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage>> TransactionsList_0AsyncWithHttpInfo (string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTransactionsTransaction></returns>
        Task<List<TalvoTorWebModelsTransactionsTransaction>> TransactionsNewAsync (string wmid, DateTime date);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTransactionsTransaction></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>> TransactionsNewAsyncWithHttpInfo (string wmid, DateTime date);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTransactionsTransaction</returns>
        Task<TalvoTorWebModelsTransactionsTransaction> TransactionsPpGetAsync (int systemId, string purse, long id);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTransactionsTransaction</returns>
        Task<ApiResponse<TalvoTorWebModelsTransactionsTransaction>> TransactionsPpGetAsyncWithHttpInfo (int systemId, string purse, long id);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        Task<TalvoTorWebModelsTransactionsTransactionsListPage> TransactionsPpListAsync (int systemId, string purse, string from, string to);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        Task<ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage>> TransactionsPpListAsyncWithHttpInfo (int systemId, string purse, string from, string to);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTransactionsTransaction></returns>
        Task<List<TalvoTorWebModelsTransactionsTransaction>> TransactionsPurseListAllAsync (DateTime date, int count, int systemId, string purse);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTransactionsTransaction></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>> TransactionsPurseListAllAsyncWithHttpInfo (DateTime date, int count, int systemId, string purse);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId"> (optional)</param>
        Task TransactionsReturnAsync (long id, int? systemId = null);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> TransactionsReturnAsyncWithHttpInfo (long id, int? systemId = null);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task TransactionsReturn_0Async (long id, int systemId);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> TransactionsReturn_0AsyncWithHttpInfo (long id, int systemId);
        #endregion Asynchronous Operations
    }
}
