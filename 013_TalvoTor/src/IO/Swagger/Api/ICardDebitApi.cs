/*
 * Client contract for card debits. Initiate takes an int id, an int type and a model, and returns
 * an initiate result. Replenish-from-card takes only a model and returns a transaction create
 * result. Every call also has a WithHttpInfo variant that returns an ApiResponse.
 */
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICardDebitApi : IApiAccessor
    {
        Task<TalvoTorWebModelsCardDebitCardDebitInitiateResultModel> CardDebitInitiateAsync(int id, int type, TalvoTorWebModelsCardDebitCardDebitInitiateModel model);
        Task<ApiResponse<TalvoTorWebModelsCardDebitCardDebitInitiateResultModel>> CardDebitInitiateAsyncWithHttpInfo(int id, int type, TalvoTorWebModelsCardDebitCardDebitInitiateModel model);
        Task<TalvoTorWebModelsTransactionCreateResult> CardDebitReplenishFromCardAsync(TalvoTorWebModelsCardDebitReplenishFromCardModel model);
        Task<ApiResponse<TalvoTorWebModelsTransactionCreateResult>> CardDebitReplenishFromCardAsyncWithHttpInfo(TalvoTorWebModelsCardDebitReplenishFromCardModel model);
    }
}
