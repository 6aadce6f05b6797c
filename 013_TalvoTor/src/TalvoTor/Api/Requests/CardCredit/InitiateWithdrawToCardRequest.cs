/*
 * Starts a withdrawal to a card by sending a caller-built withdraw model through the card credit
 * API and returning the create result. Unlike the lookups, it is not marked retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Core;

namespace TalvoTor.Api.Requests.CardCredit
{
    public class InitiateWithdrawToCardRequest : ApiRequestContext<TalvoTorWebModelsCardCreditCreateResult, ICardCreditApi>
    {
        public TalvoTorWebModelsCardCreditWithdrawToCardModel Model { get; set; }
        public InitiateWithdrawToCardRequest(TalvoTorWebModelsCardCreditWithdrawToCardModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsCardCreditCreateResult> Execute(ICardCreditApi api)
        {
            // Model is read when Execute runs, so changes made to it after construction are sent.
            return api.CardCreditWithdrawToCardAsync(Model);
        }
    }
}
