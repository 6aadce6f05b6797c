/*
 * Fetches one frontend contractor by int id and wraps the API model in the local Contractor type.
 * Execute awaits the call itself so it can build that wrapper.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using TalvoTor.Api.Core.Telepay;

namespace TalvoTor.Api.Requests.Telepay
{
    public class GetTelepayContractorRequest : ApiRequestContext<Contractor, ITelepayFrontendApi>, IRetriableRequest
    {
        public GetTelepayContractorRequest(int id)
        {
            Id = id;
        }

        public override async Task<Contractor> Execute(ITelepayFrontendApi api)
        {
            return new Contractor(await api.TelepayFrontendGetContractorAsync(Id));
        }

        private int Id { get; set; }
    }
}
