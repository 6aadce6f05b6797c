/*
 * Marks a set of notifications as read: the ids become a List<long?> inside a MarkAsReadModel,
 * which is sent through NotificationsMarkAsReadByIdsAsync.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Linq;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsMarkAsReadByIds'

    public class MarkAsReadByIdsRequest : ApiRequestContext<INotificationsApi>
    {
        protected long[] Ids { get; set; }

        public MarkAsReadByIdsRequest(long[] ids)
        {
            Ids = ids;
        }

        public override Task ExecuteImpl(INotificationsApi api)
        {
            // The model is built when Execute runs, so each call reads Ids afresh. An empty array
            // sends an empty list, and a null one throws from Cast.
            TalvoTorWebModelsNotificationsMarkAsReadModel model =
                new TalvoTorWebModelsNotificationsMarkAsReadModel(Ids.Cast<long?>().ToList());
            return api.NotificationsMarkAsReadByIdsAsync(model);
        }
    }

    #endregion
}
