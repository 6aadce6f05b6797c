/*
 * Lists the purse strings of one WMID through IUsersPursesApi. When the API responds with a 404,
 * it returns an empty list instead of an error.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TalvoTor.Api;
using IO.Swagger.Api;

namespace Api.Core.Requests.UserPurses
{
    public class GetUserPursesRequest : WmidApiRequest<List<string>, IUsersPursesApi>, IRetriableRequest
    {
        public GetUserPursesRequest(string wmid) : base(wmid)
        {
        }

        public override async Task<List<string>> Execute(IUsersPursesApi api)
        {
            try
            {
                return await api.UsersPursesGetAsync(Wmid).ConfigureAwait(false);
            }
            catch (IO.Swagger.Client.ApiException ex)
            {
                // A 404 becomes an empty list, so callers see no purses instead of an exception.
                // Any other ApiException is rethrown by the bare throw, which keeps the original
                // stack trace.
                if (ex.ErrorCode == 404)
                {
                    return new List<string>();
                }
                throw;
            }
        }
    }
}
