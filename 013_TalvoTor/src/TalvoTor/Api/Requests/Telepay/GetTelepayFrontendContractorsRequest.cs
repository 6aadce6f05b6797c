/*
 * Loads every frontend contractor and converts each API model into a Contractor, keeping the order
 * the server returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using TalvoTor.Api.Core.Telepay;

namespace TalvoTor.Api.Requests.Telepay
{
    public class GetTelepayFrontendContractorsRequest : ApiRequestContext<List<Contractor>, ITelepayFrontendApi>, IRetriableRequest
    {
        public override async Task<List<Contractor>> Execute(ITelepayFrontendApi api)
        {
            var contractors = await api.TelepayFrontendGetContractorsAsync().ConfigureAwait(false);
            // Select maps one-to-one, so an empty server list yields an empty list rather than
            // null.
            return contractors.Select(x => new Contractor(x)).ToList();
        }
    }
}
