/*
 * Completes a TelsaNex operation identified by its Guid. It returns no result and is not marked
 * retriable.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class TelsaNexCompleteRequest : ApiRequestContext<ITelsaNexApi>
    {
        public Guid OperationId { get; set; }

        public TelsaNexCompleteRequest(Guid operationId) { OperationId = operationId; }
        
        /// <summary>
        /// Only OperationId is sent.
        /// </summary>
        public override Task ExecuteImpl(ITelsaNexApi api) =>
            api.TelsaNexCompleteAsync(OperationId);
    }
}
