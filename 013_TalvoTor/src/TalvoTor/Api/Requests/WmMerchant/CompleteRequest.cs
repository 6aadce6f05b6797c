/*
 * Completes a WmMerchant operation by its Guid and returns the create result. It is not marked
 * retriable.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmMerchant
{
    public class CompleteRequest
        : ApiRequestContext<TalvoTorWebModelsCreateResult, IWmMerchantApi>
    {
        public Guid OperationId { get; set; }

        public CompleteRequest(Guid operationId) { OperationId = operationId;}
        
        /// <summary>
        /// Only OperationId is passed to the completion endpoint.
        /// </summary>
        public override Task<TalvoTorWebModelsCreateResult> Execute(IWmMerchantApi api) =>
            api.WmMerchantCompleteAsync(OperationId);
    }
}
