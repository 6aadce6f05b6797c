/*
 * Completes a login confirmation step by passing the operation id held by the
 * OperationIdApiRequest base to ILoginApi.LoginConfirmAsync and returning the login result.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Login
{
    #region Operation 'LoginConfirm'

    public class ConnectProCompleteRequest : OperationIdApiRequest<TalvoTorWebModelsLoginLoginResult, ILoginApi>
    {
        /// <summary>
        /// The id goes to the base constructor and is read back through OperationId in Execute.
        /// </summary>
        public ConnectProCompleteRequest(Guid operationId) : base(operationId)
        {
        }

        public override Task<TalvoTorWebModelsLoginLoginResult> Execute(ILoginApi api)
        {
            return api.LoginConfirmAsync(OperationId);
        }
    }

    #endregion
}
