/*
 * Fetches a single CaldeTor event by its numeric id; Execute passes EventId straight to the
 * generated API client and returns that task without awaiting it.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class GetEventRequest : ApiRequestContext<TalvoTorWebModelsCaldeTorEventViewModel, ICaldeTorApi>, IRetriableRequest
    {
        public int EventId { get; set; }

        public GetEventRequest(int eventId)
        {
            EventId = eventId;
        }

        public override Task<TalvoTorWebModelsCaldeTorEventViewModel> Execute(ICaldeTorApi api)
        {
            return api.CaldeTorGetEventAsync(EventId);
        }
    }
}
