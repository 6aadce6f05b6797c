/*
 * Carries a card-attach initiate model to the server: the constructor stores it in Model, and
 * Execute passes that same instance to CardAttachInitiateAsync, whose task yields the initiate
 * result model.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace Api.Core.Requests.CardAttach
{
    public class CardAttachInitiateRequest : ApiRequestContext<TalvoTorWebModelsCardAttachCardAttachInitiateResultModel, ICardAttachApi>
    {
        public TalvoTorWebModelsCardAttachCardAttachInitiateModel Model { get; set; }

        public CardAttachInitiateRequest(TalvoTorWebModelsCardAttachCardAttachInitiateModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsCardAttachCardAttachInitiateResultModel> Execute(ICardAttachApi api)
        {
            return api.CardAttachInitiateAsync(Model);
        }
    }
}
