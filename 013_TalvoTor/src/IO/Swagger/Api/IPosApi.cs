/*
 * Declares an asynchronous contract that starts a payment from a model and checks invoice state by
 * a long orderId, each with a WithHttpInfo twin returning an ApiResponse.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IPosApi : IApiAccessor {
        Task<TalvoTorWebModelsPosCheckInvoiceStateModel> PosCheckInvoiceStateAsync (long orderId);
        Task<ApiResponse<TalvoTorWebModelsPosCheckInvoiceStateModel>> PosCheckInvoiceStateAsyncWithHttpInfo (long orderId);
        Task<TalvoTorWebModelsPosPosPaymentCreateResult> PosInitiateAsync (TalvoTorWebModelsPosInitiateModel model);
        Task<ApiResponse<TalvoTorWebModelsPosPosPaymentCreateResult>> PosInitiateAsyncWithHttpInfo (TalvoTorWebModelsPosInitiateModel model);
    }
}
