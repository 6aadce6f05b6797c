/*
 * Fetches a single chat link by its numeric id. The long id from the constructor is stored and
 * passed to ChatLinksGetLinkAsync, and the request is marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.ChatLinks
{
    public class GetMessageLinkRequest : ApiRequestContext<TalvoTorWebModelsMessagesChatLinkModel, IChatLinksApi>, IRetriableRequest
    {
        public long Id { get; set; }

        public GetMessageLinkRequest(long id)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsMessagesChatLinkModel> Execute(IChatLinksApi api)
        {
            return api.ChatLinksGetLinkAsync(Id);
        }
    }
}
