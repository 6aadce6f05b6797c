using System.Linq;
using System.Threading.Tasks;
using IO.Swagger.Api;
using TalvoTor.Api.Requests.Login;

namespace TelleTix.Tests
{
    /// <summary>
    /// A seed user signed in on the server stand-in through the app's request classes, for the job
    /// tests to read the server as that user.
    /// </summary>
    public static class ServerJobTests
    {
        internal static async Task<string> SignIn(StandInServer server, string login, string password)
        {
            var api = new LoginApi(server.Config());
            var found = await new FindUserByLoginPassRequest(login, password).Execute(api);
            var result = await new LoginPasswordRequest(found.Users.Single().Wmid, password).Execute(api);
            return result.Token;
        }
    }
}
