/*
 * Wraps a card number in a request object that asks the withdraw-to-card API for the currencies
 * available for that card. The card is fixed at construction, and Execute sends it to the API when
 * called.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using App.Utils;

namespace TalvoTor.Api.Requests.WithdrawToCard
{
    #region Contract

    /// <summary>
    /// The generic arguments set the result as a list of per-card currency models and the API as
    /// the withdraw-to-card interface.
    /// </summary>
    public class GetCardCurrenciesRequest : ApiRequestContext<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>, IWithdrawToCardApi>
    {
        /// <summary>
        /// Номер карты
        /// </summary>
        public string Card { get; }

        /// <param name="card">Номер карты</param>
        public GetCardCurrenciesRequest(string card)
        {
            Card = card;
        }

        /// <param name="api">API интерфейс</param>
        /// <returns>Результат вызова API</returns>
        public override Task<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>> Execute(IWithdrawToCardApi api)
        {
            // A new model is built on each call, and the API task is returned without awaiting, so
            // errors reach whoever awaits it.
            return api.WithdrawToCardGetCurrenciesAsync(new TalvoTorWebModelsTopupFromCardGetCurrenciesModel(Card));
        }
    }

    #endregion
}
