/*
 * Wraps a card-debit initiate call as a request object. The constructor stores the id, type and
 * model, and Execute passes them unchanged, in that order, to CardDebitInitiateAsync, returning
 * its task with the initiate result model.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CardDebit
{
    public class CardDebitInitiateRequest : ApiRequestContext<TalvoTorWebModelsCardDebitCardDebitInitiateResultModel, ICardDebitApi>
    {
        public int Id { get; set; }

        public int Type { get; set; }

        public TalvoTorWebModelsCardDebitCardDebitInitiateModel Model { get; set; }

        public CardDebitInitiateRequest(int id, int type, TalvoTorWebModelsCardDebitCardDebitInitiateModel model)
        {
            Id = id;
            Type = type;
            Model = model;
        }

        /// <summary>
        /// Nothing is checked here, so a null Model is handed to the API call as it is.
        /// </summary>
        public override Task<TalvoTorWebModelsCardDebitCardDebitInitiateResultModel> Execute(ICardDebitApi api)
        {
            return api.CardDebitInitiateAsync(Id, Type, Model);
        }
    }
}
