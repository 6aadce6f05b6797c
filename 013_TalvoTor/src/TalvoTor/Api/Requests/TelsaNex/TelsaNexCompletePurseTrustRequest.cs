using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    /// <summary>
    /// Second step of setting up purse trust, confirming the operation from
    /// TelsaNexInitiatePurseTrustRequest with Model; not retriable.
    /// </summary>
    public class TelsaNexCompletePurseTrustRequest : ApiRequestContext<ITelsaNexApi>
    {
        public Guid OperationId { get; set; }
        public TalvoTorWebModelsTelsaNexConfirmPurseTrustModel Model { get; set; }

        public TelsaNexCompletePurseTrustRequest(Guid operationId,
            TalvoTorWebModelsTelsaNexConfirmPurseTrustModel model)
        {
            OperationId = operationId;
            Model = model;
        }

        public override Task ExecuteImpl(ITelsaNexApi api) =>
            api.TelsaNexCompletePurseTrustAsync(OperationId, Model);
    }
}
