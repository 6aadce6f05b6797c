using System.Threading.Tasks;
using System.Collections.Generic;
using RestSharp;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IWithdrawToCardApi : IApiAccessor
    {
        /// <returns>Task of List&lt;TalvoTorWebModelsTopupFromCardCardTopupMethod&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> WithdrawToCardGetCardWithdrawMethodsAsync (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int? systemId = null);
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsTopupFromCardCardTopupMethod&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>>> WithdrawToCardGetCardWithdrawMethodsAsyncWithHttpInfo (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int? systemId = null);
        /// <returns>Task of List&lt;TalvoTorWebModelsTopupFromCardCardTopupMethod&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> WithdrawToCardGetCardWithdrawMethods_0Async (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int systemId);
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsTopupFromCardCardTopupMethod&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>>> WithdrawToCardGetCardWithdrawMethods_0AsyncWithHttpInfo (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int systemId);
        /// <returns>Task of List&lt;TalvoTorWebModelsTopupFromCardCurrencyByCardModel&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>> WithdrawToCardGetCurrenciesAsync (TalvoTorWebModelsTopupFromCardGetCurrenciesModel model);
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsTopupFromCardCurrencyByCardModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>>> WithdrawToCardGetCurrenciesAsyncWithHttpInfo (TalvoTorWebModelsTopupFromCardGetCurrenciesModel model);
        /// <returns>Task of List&lt;TalvoTorWebModelsTopupFromCardCardTopupLimit&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>> WithdrawToCardGetLimitsAsync ();
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsTopupFromCardCardTopupLimit&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>>> WithdrawToCardGetLimitsAsyncWithHttpInfo ();
    }
}
