/*
 * Calls INotificationsApi.NotificationsMarkAsReadAsync with one long Id and returns only a Task.
 * The Id is protected and fixed through the constructor.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsMarkAsRead'

    public class MarkAsReadAllBeforeRequest : ApiRequestContext<INotificationsApi>
    {
        protected long Id { get; set; }

        public MarkAsReadAllBeforeRequest(long id)
        {
            Id = id;
        }

        public override Task ExecuteImpl(INotificationsApi api)
        {
            return api.NotificationsMarkAsReadAsync(Id);
        }
    }

    #endregion
}
