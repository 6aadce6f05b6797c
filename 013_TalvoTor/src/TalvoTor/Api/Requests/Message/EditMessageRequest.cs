using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Message
{
    #region Operation 'MessagesEdit'

    public class EditMessageRequest : ApiRequestContext<TalvoTorWebModelsMessageCreateResult, IMessagesApi>
    {
        public TalvoTorWebModelsMessagesEditMessageModel Model { get; set; }

        public long Id { get; set; }

        public EditMessageRequest(long id, TalvoTorWebModelsMessagesEditMessageModel model)
        {
            Id = id;
            Model = model;
        }

        public override Task<TalvoTorWebModelsMessageCreateResult> Execute(IMessagesApi api)
        {
            // Id must fit in an int. The cast to int is unchecked by default, so larger values
            // wrap instead of failing.
            return api.MessagesEditAsync((int)Id, Model);
        }
    }

    #endregion
}
