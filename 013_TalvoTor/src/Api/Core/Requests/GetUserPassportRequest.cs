/*
 * Fetches passport data for one WMID through IUserPassportApi. It passes the Wmid held by the base
 * class to UserPassportGet_0Async when Execute runs.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
    public class GetUserPassportRequest : WmidApiRequest<TalvoTorWebModelsUserPassportUserPassportData, IUserPassportApi>, IRetriableRequest
    {
        public GetUserPassportRequest(string wmid) : base(wmid)
        {
        }

        public override Task<TalvoTorWebModelsUserPassportUserPassportData> Execute(IUserPassportApi api)
        {
            return api.UserPassportGet_0Async(Wmid);
        }
    }
}
