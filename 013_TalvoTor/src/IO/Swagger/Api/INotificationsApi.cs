/*
 * Declares the asynchronous client contract for notifications: deleting, fetching, counting,
 * marking as delivered or read, answering a push, and obtaining two token strings. Each operation
 * has a WithHttpInfo twin with the same parameters, returning an ApiResponse of the result type,
 * or of object where the plain method is a bare Task. The interface extends IApiAccessor.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface INotificationsApi : IApiAccessor {
        Task NotificationsDeleteAsync (long id);
        Task<ApiResponse<object>> NotificationsDeleteAsyncWithHttpInfo (long id);
        /// <summary>
        /// Bulk deletion takes the ids directly as a list of nullable longs. The bulk mark
        /// operations below take a model object instead.
        /// </summary>
        Task NotificationsDeleteByIdsAsync (List<long?> ids);
        Task<ApiResponse<object>> NotificationsDeleteByIdsAsyncWithHttpInfo (List<long?> ids);
        /// <summary>
        /// Paging uses startId plus take and skip. GetRecent below takes only startId and take, so
        /// it has no skip offset.
        /// </summary>
        Task<List<TalvoTorWebModelsNotificationsNotificationModel>> NotificationsGetAsync (long startId, int take, int skip);
        Task<ApiResponse<List<TalvoTorWebModelsNotificationsNotificationModel>>> NotificationsGetAsyncWithHttpInfo (long startId, int take, int skip);
        Task<TalvoTorWebModelsNotificationsNotificationModel> NotificationsGetByIdAsync (long id);
        Task<ApiResponse<TalvoTorWebModelsNotificationsNotificationModel>> NotificationsGetByIdAsyncWithHttpInfo (long id);
        /// <summary>
        /// Takes no arguments, so any scoping of the counters is not expressed in the signature.
        /// </summary>
        Task<TalvoTorWebModelsNotificationsNotificationsModel> NotificationsGetCountersAsync ();
        Task<ApiResponse<TalvoTorWebModelsNotificationsNotificationsModel>> NotificationsGetCountersAsyncWithHttpInfo ();
        Task<List<TalvoTorWebModelsNotificationsNotificationModel>> NotificationsGetRecentAsync (long startId, int take);
        Task<ApiResponse<List<TalvoTorWebModelsNotificationsNotificationModel>>> NotificationsGetRecentAsyncWithHttpInfo (long startId, int take);
        /// <summary>
        /// Both token getters resolve to a raw string rather than a model.
        /// </summary>
        Task<string> NotificationsGetSignalRHubTokenAsync ();
        Task<ApiResponse<string>> NotificationsGetSignalRHubTokenAsyncWithHttpInfo ();
        Task<string> NotificationsGetWmSignalTokenAsync ();
        Task<ApiResponse<string>> NotificationsGetWmSignalTokenAsyncWithHttpInfo ();
        Task NotificationsMarkAsDeliveredByIdsAsync (TalvoTorWebModelsNotificationsMarkAsReadModel model);
        Task<ApiResponse<object>> NotificationsMarkAsDeliveredByIdsAsyncWithHttpInfo (TalvoTorWebModelsNotificationsMarkAsReadModel model);
        Task NotificationsMarkAsReadAsync (long id);
        Task<ApiResponse<object>> NotificationsMarkAsReadAsyncWithHttpInfo (long id);
        Task NotificationsMarkAsReadByIdsAsync (TalvoTorWebModelsNotificationsMarkAsReadModel model);
        Task<ApiResponse<object>> NotificationsMarkAsReadByIdsAsyncWithHttpInfo (TalvoTorWebModelsNotificationsMarkAsReadModel model);
        Task NotificationsPushAnswerAsync (long id);
        Task<ApiResponse<object>> NotificationsPushAnswerAsyncWithHttpInfo (long id);
    }
}
