/*
 * Three requests take a WmTransaction through IWmTransactionApi. The initiate request sends the
 * transaction model with a system id, and the details and complete requests identify the operation
 * by its Guid. Only the details request carries IRetriableRequest.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
    public class WmTransactionCompleteRequest : OperationIdApiRequest<TalvoTorWebModelsCreateResult, IWmTransactionApi>
    {
        public WmTransactionCompleteRequest(Guid operationId) : base(operationId)
        {
        }

        public override Task<TalvoTorWebModelsCreateResult> Execute(IWmTransactionApi api)
        {
            // Returns the same create-result model type as PayInvoiceCompleteRequest.
            return api.WmTransactionCompleteAsync(OperationId);
        }
    }

    public class WmTransactionGetDetailsRequest : OperationIdApiRequest<TalvoTorWebModelsWmTransactionTransDetailsModel, IWmTransactionApi>, IRetriableRequest
    {
        public WmTransactionGetDetailsRequest(Guid operationId) : base(operationId)
        {
        }

        public override Task<TalvoTorWebModelsWmTransactionTransDetailsModel> Execute(IWmTransactionApi api)
        {
            return api.WmTransactionGetAsync(OperationId);
        }
    }

    public class WmTransactionInitiateRequest : ApiRequestContext<TalvoTorWebModelsInitiateTransactionResult, IWmTransactionApi>
    {
        public TalvoTorWebModelsWmTransactionInitiateTransactionModel Model { get; set; }

        /// <summary>
        /// The constructor leaves this at 0, so callers set it before Execute when another system
        /// id is needed.
        /// </summary>
        public int SystemId { get; set; }

        public WmTransactionInitiateRequest(TalvoTorWebModelsWmTransactionInitiateTransactionModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsInitiateTransactionResult> Execute(IWmTransactionApi api)
        {
            return api.WmTransactionInitiateAsync(Model, SystemId);
        }
    }
}
