/*
 * Fetches notifications through INotificationsApi.NotificationsGetAsync using a start id, a take
 * count and a skip count, and returns them as a list. The class is marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsGet'

    public class GetNotificationsRequest : ApiRequestContext<List<TalvoTorWebModelsNotificationsNotificationModel>, INotificationsApi>, IRetriableRequest
    {
        public GetNotificationsRequest(long startId, int take, int skip)
        {
            StartId = startId;
            Take = take;
            Skip = skip;
        }

        /// <summary>
        /// These are protected, unlike the public pair in GetNewNotificationsRequest, so callers
        /// fix them only through the constructor.
        /// </summary>
        protected long StartId { get; set; }
        protected int Take { get; set; }
        protected int Skip { get; set; }

        public override Task<List<TalvoTorWebModelsNotificationsNotificationModel>> Execute(INotificationsApi api)
        {
            // The order is start id, take, skip, matching the constructor; for example, (100, 20,
            // 40) sends 100, 20, 40.
            return api.NotificationsGetAsync(StartId, Take, Skip);
        }
    }

    #endregion
}
