/*
 * Declares the asynchronous client contract for message operations: creating, editing, fetching,
 * listing, paging through history, marking and deleting messages. Every operation is declared
 * twice with identical parameters. The plain method resolves to the response model. The
 * WithHttpInfo twin resolves to an ApiResponse of that same type, or of object when the plain
 * method returns a bare Task. The interface also extends IApiAccessor, so any implementation must
 * satisfy that contract as well.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IMessagesApi : IApiAccessor {
        Task<TalvoTorWebModelsMessageCreateResult> MessagesCreateAsync (TalvoTorWebModelsMessagesCreateModel model);
        Task<ApiResponse<TalvoTorWebModelsMessageCreateResult>> MessagesCreateAsyncWithHttpInfo (TalvoTorWebModelsMessagesCreateModel model);
        /// <summary>
        /// Deletion yields no body, so the plain form is a bare Task. The `all` flag is a required
        /// bool, so there is no way to leave it unset.
        /// </summary>
        Task MessagesDeleteAsync (string wmid, bool all);
        Task<ApiResponse<object>> MessagesDeleteAsyncWithHttpInfo (string wmid, bool all);
        /// <summary>
        /// Edit takes an int id while Get below takes a long. An id such as 3,000,000,000 can be
        /// fetched but cannot be passed here, because int stops at 2,147,483,647.
        /// </summary>
        Task<TalvoTorWebModelsMessageCreateResult> MessagesEditAsync (int id, TalvoTorWebModelsMessagesEditMessageModel model);
        Task<ApiResponse<TalvoTorWebModelsMessageCreateResult>> MessagesEditAsyncWithHttpInfo (int id, TalvoTorWebModelsMessagesEditMessageModel model);
        Task<TalvoTorWebModelsMessagesMessage> MessagesGetAsync (long id);
        Task<ApiResponse<TalvoTorWebModelsMessagesMessage>> MessagesGetAsyncWithHttpInfo (long id);
        Task<TalvoTorWebModelsMessagesChatLinksModel> MessagesGetLinksAsync (string wmid, DateTime todate);
        Task<ApiResponse<TalvoTorWebModelsMessagesChatLinksModel>> MessagesGetLinksAsyncWithHttpInfo (string wmid, DateTime todate);
        Task<TalvoTorWebModelsMessagesChatStateModel> MessagesGetStateAsync (string wmid);
        Task<ApiResponse<TalvoTorWebModelsMessagesChatStateModel>> MessagesGetStateAsyncWithHttpInfo (string wmid);
        /// <summary>
        /// History and New also take an int id next to the wmid, so the same int range limit
        /// applies to them.
        /// </summary>
        Task<List<TalvoTorWebModelsMessagesMessage>> MessagesHistoryAsync (string wmid, int id, int count);
        Task<ApiResponse<List<TalvoTorWebModelsMessagesMessage>>> MessagesHistoryAsyncWithHttpInfo (string wmid, int id, int count);
        /// <summary>
        /// The filterType and filterValue parameters default to null and may be omitted. The other
        /// six arguments are required.
        /// </summary>
        Task<TalvoTorWebModelsMessagesMessagesListPage> MessagesListAsync (string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null);
        Task<ApiResponse<TalvoTorWebModelsMessagesMessagesListPage>> MessagesListAsyncWithHttpInfo (string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null);
        /// <summary>
        /// Unlike MessagesListAsync, both filter arguments must be supplied here, and filterType is
        /// a non-nullable int, so null cannot be passed for it.
        /// </summary>
        Task<TalvoTorWebModelsMessagesMessagesListPage> MessagesList_0Async (string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue);
        Task<ApiResponse<TalvoTorWebModelsMessagesMessagesListPage>> MessagesList_0AsyncWithHttpInfo (string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue);
        Task<List<TalvoTorWebModelsMessagesMessage>> MessagesNewAsync (string wmid, int id);
        Task<ApiResponse<List<TalvoTorWebModelsMessagesMessage>>> MessagesNewAsyncWithHttpInfo (string wmid, int id);
        /// <summary>
        /// The three Put variants differ only by suffix and arguments: a single long id, a list of
        /// ids, or a wmid paired with an int id.
        /// </summary>
        Task MessagesPutAsync (long id);
        Task<ApiResponse<object>> MessagesPutAsyncWithHttpInfo (long id);
        /// <summary>
        /// The list element type is long?, so individual entries may be null as far as the
        /// signature allows.
        /// </summary>
        Task MessagesPut_0Async (List<long?> ids);
        Task<ApiResponse<object>> MessagesPut_0AsyncWithHttpInfo (List<long?> ids);
        Task MessagesPut_1Async (string wmid, int id);
        Task<ApiResponse<object>> MessagesPut_1AsyncWithHttpInfo (string wmid, int id);
        Task<List<TalvoTorWebModelsMessagesMessage>> MessagesRecentAsync (int count);
        Task<ApiResponse<List<TalvoTorWebModelsMessagesMessage>>> MessagesRecentAsyncWithHttpInfo (int count);
    }
}
