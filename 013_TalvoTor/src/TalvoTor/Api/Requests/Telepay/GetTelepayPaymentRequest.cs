/*
 * Fetches one Telepay payment by long id. The id is held in a private property that only the
 * constructor sets, and it is passed unchanged to the API.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
    public class GetTelepayPaymentRequest : ApiRequestContext<TalvoTorWebModelsTelepayPayment, ITelepayApi>, IRetriableRequest
    {
        public GetTelepayPaymentRequest(long id)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsTelepayPayment> Execute(ITelepayApi api)
        {
            return api.TelepayGetPaymentAsync(Id);
        }

        private long Id { get; set; }
    }
}
