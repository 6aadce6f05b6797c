/*
 * Fetches the notification counters from the notifications API with no parameters and returns the
 * notifications model; marked IRetriableRequest.
 */
using System.Threading.Tasks;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
    public class GetNotificationCountersRequest : ApiRequestContext<TalvoTorWebModelsNotificationsNotificationsModel, INotificationsApi>, IRetriableRequest
    {
        public override Task<TalvoTorWebModelsNotificationsNotificationsModel> Execute(INotificationsApi api)
        {
            return api.NotificationsGetCountersAsync();
        }
    }
}
