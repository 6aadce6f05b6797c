/*
 * Sends the Guid given to the constructor to CoAppCompleteAsync and returns its task carrying the
 * pairing result. Unlike the read-only requests nearby, it is not marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CoApp
{
    public class CompleteRequest : ApiRequestContext<TalvoTorWebModelsCoAppCoAppPairingResult, ICoAppApi>
    {
        public System.Guid OperationId { get; set; }

        public CompleteRequest(System.Guid operationId)
        {
            OperationId = operationId;
        }

        public override Task<TalvoTorWebModelsCoAppCoAppPairingResult> Execute(ICoAppApi api)
        {
            return api.CoAppCompleteAsync(OperationId);
        }
    }
}
