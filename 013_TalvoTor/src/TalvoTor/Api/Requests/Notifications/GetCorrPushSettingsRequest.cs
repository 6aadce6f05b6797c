/*
 * Reads the CorrPush setting model for one Wmid through
 * INotificationsCorrPushApi.NotificationsCorrPushGetAsync. The class carries the IRetriableRequest
 * marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsCorrPushGet'

    public class GetCorrPushSettingsRequest : ApiRequestContext<TalvoTorWebModelsNotificationsCorrPushSettingModel, INotificationsCorrPushApi>, IRetriableRequest
    {
        public GetCorrPushSettingsRequest(string wmid)
        {
            Wmid = wmid;
        }

        /// <summary>
        /// Declared after the constructor that sets it. It is public and settable, so it can be
        /// changed before execution.
        /// </summary>
        public string Wmid { get; set; }

        public override Task<TalvoTorWebModelsNotificationsCorrPushSettingModel> Execute(INotificationsCorrPushApi api)
        {
            return api.NotificationsCorrPushGetAsync(Wmid);
        }
    }

    #endregion
}
