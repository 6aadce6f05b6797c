/*
 * Signs in with a Wmid and password: Execute builds a LoginPassModel and sends it through
 * ILoginApi.LoginLoginPassAsync to get a login result.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Login
{
    #region Operation 'LoginLoginPass'

    public class LoginPasswordRequest : ApiRequestContext<TalvoTorWebModelsLoginLoginResult, ILoginApi>
    {
        public string Wmid { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays null unless assigned afterwards, and it
        /// is passed into the model as it stands.
        /// </summary>
        public TalvoTorWebModelsVendorCheckModel VendorCheck { get; set; }

        public LoginPasswordRequest(string wmid, string password)
        {
            Wmid = wmid;
            Password = password;
        }

        public override Task<TalvoTorWebModelsLoginLoginResult> Execute(ILoginApi api)
        {
            // The model is built when Execute runs, so property changes made before then are
            // included.
            TalvoTorWebModelsLoginLoginPassModel model =
                new TalvoTorWebModelsLoginLoginPassModel(Wmid, Password, VendorCheck);
            return api.LoginLoginPassAsync(model);
        }
    }

    #endregion
}
