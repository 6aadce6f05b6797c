/*
 * Requests the list of orderable card types through ICardOrderApi. It takes no parameters and is
 * marked IRetriableRequest, unlike IssueCardRequest, which places the order itself.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CardOrder
{
    public class GetTypesRequest : ApiRequestContext<List<TalvoTorWebModelsCardsOrderableCardType>, ICardOrderApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsCardsOrderableCardType>> Execute(ICardOrderApi api)
        {
            return api.CardOrderGetOrderableAsync();
        }
    }
}
