/*
 * Writes a CorrPush setting model for one Wmid through
 * INotificationsCorrPushApi.NotificationsCorrPushPutAsync, the counterpart of
 * GetCorrPushSettingsRequest. It returns only a Task and is not marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsCorrPushPut'

    public class SetCorrPushSettingsRequest : ApiRequestContext<INotificationsCorrPushApi>
    {
        public SetCorrPushSettingsRequest(string wmid, TalvoTorWebModelsNotificationsCorrPushSettingModel model)
        {
            Wmid = wmid;
            Model = model;
        }

        public string Wmid { get; set; }

        /// <summary>
        /// Get-only, so the model reference is fixed at construction, though its contents can still
        /// change before execution.
        /// </summary>
        public TalvoTorWebModelsNotificationsCorrPushSettingModel Model { get; }

        public override Task ExecuteImpl(INotificationsCorrPushApi api)
        {
            return api.NotificationsCorrPushPutAsync(Wmid, Model);
        }
    }

    #endregion
}
