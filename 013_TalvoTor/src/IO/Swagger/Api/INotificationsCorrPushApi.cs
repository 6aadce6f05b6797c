/*
 * Declares a two-operation asynchronous contract that reads and writes a setting model keyed by
 * wmid, each with a WithHttpInfo twin returning an ApiResponse.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface INotificationsCorrPushApi : IApiAccessor {
        Task<TalvoTorWebModelsNotificationsCorrPushSettingModel> NotificationsCorrPushGetAsync (string wmid);
        Task<ApiResponse<TalvoTorWebModelsNotificationsCorrPushSettingModel>> NotificationsCorrPushGetAsyncWithHttpInfo (string wmid);
        /// <summary>
        /// The put sends the whole setting model for the given wmid and returns no body.
        /// </summary>
        Task NotificationsCorrPushPutAsync (string wmid, TalvoTorWebModelsNotificationsCorrPushSettingModel model);
        Task<ApiResponse<object>> NotificationsCorrPushPutAsyncWithHttpInfo (string wmid, TalvoTorWebModelsNotificationsCorrPushSettingModel model);
    }
}
