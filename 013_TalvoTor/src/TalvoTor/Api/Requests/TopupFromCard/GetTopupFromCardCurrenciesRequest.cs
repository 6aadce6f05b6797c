/*
 * Asks which currencies can be topped up from a given card string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TopupFromCard
{
    public class GetTopupFromCardCurrenciesRequest : ApiRequestContext<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>, ITopupFromCardApi>
    {
        public GetTopupFromCardCurrenciesRequest(string card)
        {
            Card = card;
        }

        public override Task<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>> Execute(ITopupFromCardApi api)
        {
            // A fresh currencies model wrapping Card is built on each Execute, so repeated runs
            // send the same card without sharing a body object.
            return api.TopupFromCardGetCurrenciesAsync(new TalvoTorWebModelsTopupFromCardGetCurrenciesModel(Card));
        }

        public string Card { get; }
    }
}
