/*
 * Fetches a SignalR hub token string through
 * INotificationsApi.NotificationsGetSignalRHubTokenAsync with no parameters. The class is marked
 * IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Notifications
{
    #region Operation 'NotificationsGetSignalRHubToken'

    public class GetSignalrTokenRequest : ApiRequestContext<string, INotificationsApi>, IRetriableRequest
    {
        public override Task<string> Execute(INotificationsApi api)
        {
            return api.NotificationsGetSignalRHubTokenAsync();
        }
    }

    #endregion
}
