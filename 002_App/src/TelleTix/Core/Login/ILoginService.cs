/*
 * Logs in from UserData and returns a UserModel; logs off one user, or all of them with an
 * ignoreErrors switch.
 */
namespace TelleTix.Core.Login {
    using global::App;
    using global::App.Core;
    using global::Api.Core;
    using System.Threading.Tasks;

    public interface ILoginService {
        Task<UserModel> DoLogin(UserData ud);
        Task LogoffAll(bool ignoreErrors);
        Task DoLogoff(UserData ud, bool isTokenExpired);
    }
}
