/*
 * Fetches recent notifications through INotificationsApi.NotificationsGetRecentAsync, starting
 * from StartId and asking for Take items, and returns them as a list. The class is marked
 * IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsGetRecent'

    public class GetNewNotificationsRequest : ApiRequestContext<List<TalvoTorWebModelsNotificationsNotificationModel>, INotificationsApi>, IRetriableRequest
    {
        public GetNewNotificationsRequest(long startId, int take)
        {
            StartId = startId;
            Take = take;
        }

        /// <summary>
        /// Both values are public and passed unchanged. For example, StartId 100 and Take 20 send
        /// 100 and 20 with no range check.
        /// </summary>
        public long StartId { get; set; }
        public int Take { get; set; }

        public override Task<List<TalvoTorWebModelsNotificationsNotificationModel>> Execute(INotificationsApi api)
        {
            return api.NotificationsGetRecentAsync(StartId, Take);
        }
    }

    #endregion
}
