/*
 * Deletes notifications by a list of ids through INotificationsApi.NotificationsDeleteByIdsAsync
 * and returns only a Task.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Linq;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsDeleteByIds'

    public class DeleteByIdsRequest : ApiRequestContext<INotificationsApi>
    {
        protected long[] Ids { get; set; }

        public DeleteByIdsRequest(long[] ids)
        {
            Ids = ids;
        }

        public override Task ExecuteImpl(INotificationsApi api)
        {
            // Each long becomes a long? because the client takes List<long?>. For example, {3, 7}
            // becomes [3, 7], an empty array becomes an empty list, and a null array makes Cast
            // throw.
            return api.NotificationsDeleteByIdsAsync(Ids.Cast<long?>().ToList());
        }
    }

    #endregion
}
