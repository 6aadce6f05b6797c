/*
 * Places a card order for one card type. The constructor's id is kept as TypeId, and Execute sends
 * it to CardOrderOrderAsync, which yields a create result; this request is not marked
 * IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CardOrder
{
    public class IssueCardRequest : ApiRequestContext<TalvoTorWebModelsCreateResult, ICardOrderApi>
    {
        public int TypeId { get; set; }

        public IssueCardRequest(int id)
        {
            TypeId = id;
        }

        public override Task<TalvoTorWebModelsCreateResult> Execute(ICardOrderApi api)
        {
            return api.CardOrderOrderAsync(TypeId);
        }
    }
}
