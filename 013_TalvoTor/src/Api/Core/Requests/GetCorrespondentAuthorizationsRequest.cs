/*
 * Fetches correspondent authorizations for one WMID through IUsersAuthorizationApi. The WMID
 * passed to the constructor is kept by the base class and read back as Wmid when Execute runs.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
    public class GetCorrespondentAuthorizationsRequest : WmidApiRequest<TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations, IUsersAuthorizationApi>, IRetriableRequest
    {
        public GetCorrespondentAuthorizationsRequest(string wmid) : base(wmid)
        {
        }

        public override Task<TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations> Execute(IUsersAuthorizationApi api)
        {
            return api.UsersAuthorizationGetAsync(Wmid);
        }
    }
}
