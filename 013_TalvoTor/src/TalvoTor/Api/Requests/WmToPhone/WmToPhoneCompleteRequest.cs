/*
 * Completes a WmToPhone operation by Guid and returns the create result. It is not marked
 * retriable.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmToPhone
{
    /// <summary>
    /// The base type is written with global:: so that Api.Core resolves from the root namespace.
    /// </summary>
    public class WmToPhoneCompleteRequest
        : global::Api.Core.OperationIdApiRequest<TalvoTorWebModelsCreateResult, IWmToPhoneApi>
    {
        public WmToPhoneCompleteRequest(Guid operationId) : base(operationId) { }

        public override Task<TalvoTorWebModelsCreateResult> Execute(IWmToPhoneApi api) =>
            api.WmToPhoneCompleteAsync(OperationId);
    }
}
