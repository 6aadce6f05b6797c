/*
 * Declares a single asynchronous operation that sends a payment-link model for a purse, with an
 * optional systemId, and its WithHttpInfo twin returning an ApiResponse.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api {
	public interface IPaymentLinkApi : IApiAccessor {
        Task<TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel> PaymentLinkPutAsync (string purse, TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel model, int? systemId = null);
        Task<ApiResponse<TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel>> PaymentLinkPutAsyncWithHttpInfo (string purse, TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel model, int? systemId = null);
    }
}
