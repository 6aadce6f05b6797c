/*
 * Client contract for card credit operations: a put keyed by an int id together with a model, and
 * a withdraw-to-card call that takes only a model. Both return the same create result type, either
 * directly or inside an ApiResponse from the WithHttpInfo variant.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICardCreditApi : IApiAccessor
    {
        Task<TalvoTorWebModelsCardCreditCreateResult> CardCreditPutAsync(int id, TalvoTorWebModelsCardCreditCardCreditModel model);
        Task<ApiResponse<TalvoTorWebModelsCardCreditCreateResult>> CardCreditPutAsyncWithHttpInfo(int id, TalvoTorWebModelsCardCreditCardCreditModel model);
        Task<TalvoTorWebModelsCardCreditCreateResult> CardCreditWithdrawToCardAsync(TalvoTorWebModelsCardCreditWithdrawToCardModel model);
        Task<ApiResponse<TalvoTorWebModelsCardCreditCreateResult>> CardCreditWithdrawToCardAsyncWithHttpInfo(TalvoTorWebModelsCardCreditWithdrawToCardModel model);
    }
}
