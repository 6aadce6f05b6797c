/*
 * Signs in with a Guid token: Execute builds a TokenLoginModel from Guid and the stored vendor
 * check and sends it through ILoginApi.LoginTokenLoginAsync.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Login
{
    #region Operation 'LoginTokenLogin'

    public class LoginTokenRequest : ApiRequestContext<TalvoTorWebModelsLoginLoginResult, ILoginApi>
    {
        /// <summary>
        /// Backing store for the write-only VendorCheck property, null until assigned.
        /// </summary>
        private TalvoTorWebModelsVendorCheckModel _vendorCheck;

        public Guid Guid { get; set; }

        /// <summary>
        /// The property is set-only, so callers can supply the vendor check but cannot read it back
        /// from the request.
        /// </summary>
        public TalvoTorWebModelsVendorCheckModel VendorCheck
        {
            set => _vendorCheck = value;
        }

        public LoginTokenRequest(Guid guid)
        {
            Guid = guid;
        }

        public override Task<TalvoTorWebModelsLoginLoginResult> Execute(ILoginApi api)
        {
            TalvoTorWebModelsLoginTokenLoginModel model = new TalvoTorWebModelsLoginTokenLoginModel(Guid, _vendorCheck);
            return api.LoginTokenLoginAsync(model);
        }
    }

    #endregion
}
