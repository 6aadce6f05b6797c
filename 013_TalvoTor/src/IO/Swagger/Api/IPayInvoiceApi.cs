/*
 * Declares an asynchronous contract for paying an invoice. Initiate takes a model and an optional
 * systemId and resolves to an initiate result. Get and Complete are both keyed by a Guid
 * operationId. Each operation has a WithHttpInfo twin returning an ApiResponse.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IPayInvoiceApi : IApiAccessor {
        Task<TalvoTorWebModelsCreateResult> PayInvoiceCompleteAsync (Guid operationId);
        Task<ApiResponse<TalvoTorWebModelsCreateResult>> PayInvoiceCompleteAsyncWithHttpInfo (Guid operationId);
        Task<TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel> PayInvoiceGetAsync (Guid operationId);
        Task<ApiResponse<TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel>> PayInvoiceGetAsyncWithHttpInfo (Guid operationId);
        /// <summary>
        /// This systemId defaults to null. Initiate_0 below makes it a required int.
        /// </summary>
        Task<TalvoTorWebModelsInitiateTransactionResult> PayInvoiceInitiateAsync (TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel model, int? systemId = null);
        Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> PayInvoiceInitiateAsyncWithHttpInfo (TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel model, int? systemId = null);
        Task<TalvoTorWebModelsInitiateTransactionResult> PayInvoiceInitiate_0Async (TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel model, int systemId);
        Task<ApiResponse<TalvoTorWebModelsInitiateTransactionResult>> PayInvoiceInitiate_0AsyncWithHttpInfo (TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel model, int systemId);
    }
}
