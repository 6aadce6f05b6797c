/*
 * Issues a card credit invoice by putting the credit model for a given id and returning the create
 * result. It is not marked retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.CardCredit
{
    public class IssueCardCreditInvoiceRequest : ApiRequestContext<TalvoTorWebModelsCardCreditCreateResult, ICardCreditApi>
    {
        public TalvoTorWebModelsCardCreditCardCreditModel Model { get; set; }
        public int Id { get; set; }

        public IssueCardCreditInvoiceRequest(int id, TalvoTorWebModelsCardCreditCardCreditModel model)
        {
            Model = model;
            Id = id;
        }

        public override Task<TalvoTorWebModelsCardCreditCreateResult> Execute(ICardCreditApi api)
        {
            // Id and Model are read at execution time, not captured when the request is built.
            return api.CardCreditPutAsync(Id, Model);
        }
    }
}
