/*
 * Loads a single notification by its long Id through INotificationsApi.NotificationsGetByIdAsync.
 * The Id is public and settable, and the class carries the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsGetById'

    public class GetNotificationByIdRequest : ApiRequestContext<TalvoTorWebModelsNotificationsNotificationModel, INotificationsApi>, IRetriableRequest
    {
        public GetNotificationByIdRequest(long id)
        {
            Id = id;
        }

        public long Id { get; set; }

        public override Task<TalvoTorWebModelsNotificationsNotificationModel> Execute(INotificationsApi api)
        {
            return api.NotificationsGetByIdAsync(Id);
        }
    }

    #endregion
}
