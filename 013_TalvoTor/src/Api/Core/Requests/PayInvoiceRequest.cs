/*
 * Three request types handle an invoice payment through IPayInvoiceApi. The initiate request sends
 * the payment model with a system id, and the details and complete requests identify the operation
 * by its Guid. Only the details request carries IRetriableRequest; the initiate and complete
 * requests do not.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
    public class PayInvoiceCompleteRequest : OperationIdApiRequest<TalvoTorWebModelsCreateResult, IPayInvoiceApi>
    {
        public PayInvoiceCompleteRequest(Guid operationId) : base(operationId)
        {
        }

        public override Task<TalvoTorWebModelsCreateResult> Execute(IPayInvoiceApi api)
        {
            return api.PayInvoiceCompleteAsync(OperationId);
        }
    }

    public class PayInvoiceGetDetailsRequest : OperationIdApiRequest<TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel, IPayInvoiceApi>, IRetriableRequest
    {
        public PayInvoiceGetDetailsRequest(Guid operationId) : base(operationId)
        {
        }

        public override Task<TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel> Execute(IPayInvoiceApi api)
        {
            return api.PayInvoiceGetAsync(OperationId);
        }
    }

    public class PayInvoiceInitiateRequest : ApiRequestContext<TalvoTorWebModelsInitiateTransactionResult, IPayInvoiceApi>
    {
        public TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel Model { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays 0 unless the caller assigns it before
        /// Execute.
        /// </summary>
        public int SystemId { get; set; }

        public PayInvoiceInitiateRequest(TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel model)
        {
            // The model is stored as given and is not checked here.
            Model = model;
        }

        public override Task<TalvoTorWebModelsInitiateTransactionResult> Execute(IPayInvoiceApi api)
        {
            return api.PayInvoiceInitiateAsync(Model, SystemId);
        }
    }
}
