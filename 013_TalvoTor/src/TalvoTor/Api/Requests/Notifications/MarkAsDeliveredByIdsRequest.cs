/*
 * Marks notifications as delivered by id: the ids are wrapped in a MarkAsReadModel, the same model
 * type the read-by-ids request uses, and sent through NotificationsMarkAsDeliveredByIdsAsync.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Linq;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsMarkAsDeliveredByIds'

    public class MarkAsDeliveredByIdsRequest : ApiRequestContext<INotificationsApi>
    {
        protected long[] Ids { get; set; }

        public MarkAsDeliveredByIdsRequest(long[] ids)
        {
            Ids = ids;
        }

        /// <summary>
        /// This method awaits rather than returning the task directly. ConfigureAwait(false) keeps
        /// the continuation off the caller's synchronization context.
        /// </summary>
        public override async Task ExecuteImpl(INotificationsApi api)
        {
            // Cast turns each long into a long?; a null array throws here.
            TalvoTorWebModelsNotificationsMarkAsReadModel model =
                new TalvoTorWebModelsNotificationsMarkAsReadModel(Ids.Cast<long?>().ToList());
            await api.NotificationsMarkAsDeliveredByIdsAsync(model).ConfigureAwait(false);
        }
    }

    #endregion
}
