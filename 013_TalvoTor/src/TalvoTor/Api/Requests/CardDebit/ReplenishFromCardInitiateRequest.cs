/*
 * Starts a top-up from a card by sending the replenish model through the card debit API and
 * returning the transaction create result. It is not marked retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.CardDebit
{
    public class ReplenishFromCardInitiateRequest : ApiRequestContext<TalvoTorWebModelsTransactionCreateResult, ICardDebitApi>
    {

        public TalvoTorWebModelsCardDebitReplenishFromCardModel Model { get; set; }
        public ReplenishFromCardInitiateRequest(TalvoTorWebModelsCardDebitReplenishFromCardModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsTransactionCreateResult> Execute(ICardDebitApi api)
        {
            return api.CardDebitReplenishFromCardAsync(Model);
        }
    }
}
