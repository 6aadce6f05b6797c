/*
 * Looks up a user from a login and password. Execute packs the four properties into a
 * FindUserByLoginPassModel, sends it through ILoginApi and returns the lookup result.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Login
{
    #region Operation 'LoginFindUserByLoginPass'

    public class FindUserByLoginPassRequest : ApiRequestContext<TalvoTorWebModelsLoginFindUserByLoginPassResult, ILoginApi>
    {
        public string Login { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The constructor does not set the captcha pair. Execute reads it when it builds the
        /// model, so it must be assigned between construction and execution to be sent.
        /// </summary>
        public Guid CaptchaKey { get; set; }
        public string CaptchaValue { get; set; }

        public FindUserByLoginPassRequest(string login, string password)
        {
            Login = login;
            Password = password;
        }

        public override Task<TalvoTorWebModelsLoginFindUserByLoginPassResult> Execute(ILoginApi api)
        {
            // The model takes its arguments in this order: login, password, captcha key, captcha
            // value.
            TalvoTorWebModelsLoginFindUserByLoginPassModel model =
                new TalvoTorWebModelsLoginFindUserByLoginPassModel(Login, Password, CaptchaKey, CaptchaValue);
            return api.LoginFindUserByLoginPassAsync(model);
        }
    }

    #endregion
}
