/*
 * Retrieves the details of one user through UsersGetDetails_0Async. The user is identified by the
 * WMID given to the constructor, which the base class keeps.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
    public class GetUserRequest : WmidApiRequest<TalvoTorWebModelsUsersUser, IUsersApi>, IRetriableRequest
    {
        public GetUserRequest(string wmid) : base(wmid)
        {
        }

        public override Task<TalvoTorWebModelsUsersUser> Execute(IUsersApi api)
        {
            return api.UsersGetDetails_0Async(Wmid);
        }
    }
}
