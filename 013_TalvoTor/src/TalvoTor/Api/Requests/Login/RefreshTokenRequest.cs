/*
 * Exchanges a refresh token for new tokens: the string from the constructor is wrapped in a
 * RefreshTokenModel when Execute runs and sent through ILoginApi.LoginRefreshTokenAsync.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Login
{
    #region Operation 'LoginRefreshToken'

    public class RefreshTokenRequest : ApiRequestContext<TalvoTorWebModelsLoginTokensResult, ILoginApi>
    {
        /// <summary>
        /// Execute reads this, so reassigning it before execution changes what is sent.
        /// </summary>
        public string RefreshToken { get; set; }

        public RefreshTokenRequest(string rt)
        {
            RefreshToken = rt;
        }

        public override Task<TalvoTorWebModelsLoginTokensResult> Execute(ILoginApi api)
        {
            TalvoTorWebModelsLoginRefreshTokenModel model = new TalvoTorWebModelsLoginRefreshTokenModel(RefreshToken);
            return api.LoginRefreshTokenAsync(model);
        }
    }

    #endregion
}
