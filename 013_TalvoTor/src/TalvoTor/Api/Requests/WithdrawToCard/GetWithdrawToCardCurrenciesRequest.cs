/*
 * Asks which currencies a given card string supports for withdrawal.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WithdrawToCard
{
    public class GetWithdrawToCardCurrenciesRequest : ApiRequestContext<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>, IWithdrawToCardApi>
    {
        public GetWithdrawToCardCurrenciesRequest(string card)
        {
            Card = card;
        }

        public override Task<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>> Execute(IWithdrawToCardApi api)
        {
            // Reuses the top-up currencies request model. A new instance wrapping Card is created
            // on each Execute, and Card cannot change after construction.
            return api.WithdrawToCardGetCurrenciesAsync(new TalvoTorWebModelsTopupFromCardGetCurrenciesModel(Card));
        }

        public string Card { get; }
    }
}
