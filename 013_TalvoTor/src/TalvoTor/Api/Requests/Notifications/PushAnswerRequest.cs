/*
 * Calls INotificationsApi.NotificationsPushAnswerAsync with the long Id given to the constructor
 * and returns only a Task. The Id stays public and settable.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsPushAnswer'

    public class PushAnswerRequest : ApiRequestContext<INotificationsApi>
    {
        public PushAnswerRequest(long id)
        {
            Id = id;
        }

        public long Id { get; set; }

        public override Task ExecuteImpl(INotificationsApi api)
        {
            return api.NotificationsPushAnswerAsync(Id);
        }
    }

    #endregion
}
