/*
 * Fetches a token string through INotificationsApi.NotificationsGetWmSignalTokenAsync with no
 * parameters. It keeps no state and carries the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsGetWMSignalToken'

    public class GetWmSignalrTokenRequest : ApiRequestContext<string, INotificationsApi>, IRetriableRequest
    {
        public override Task<string> Execute(INotificationsApi api)
        {
            return api.NotificationsGetWmSignalTokenAsync();
        }
    }

    #endregion
}
