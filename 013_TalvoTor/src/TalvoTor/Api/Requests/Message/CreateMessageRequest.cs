/*
 * Sends a new message: the CreateModel given to the constructor goes unchanged to
 * IMessagesApi.MessagesCreateAsync, and the create result is returned.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Message
{
    #region Operation 'MessagesCreate'

    public class CreateMessageRequest : ApiRequestContext<TalvoTorWebModelsMessageCreateResult, IMessagesApi>
    {
        /// <summary>
        /// Execute reads this, so edits to the model made before execution are sent.
        /// </summary>
        public TalvoTorWebModelsMessagesCreateModel Model { get; set; }

        public CreateMessageRequest(TalvoTorWebModelsMessagesCreateModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsMessageCreateResult> Execute(IMessagesApi api)
        {
            return api.MessagesCreateAsync(Model);
        }
    }

    #endregion
}
