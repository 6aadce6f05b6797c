/*
 * Calls INotificationsApi.NotificationsDeleteAsync with one long Id and returns only a Task. The
 * Id is protected, so only subclasses can read or change it.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsDelete'

    public class DeleteAllBeforeRequest : ApiRequestContext<INotificationsApi>
    {
        protected long Id { get; set; }

        public DeleteAllBeforeRequest(long id)
        {
            Id = id;
        }

        public override Task ExecuteImpl(INotificationsApi api)
        {
            return api.NotificationsDeleteAsync(Id);
        }
    }

    #endregion
}
