/*
 * Reads the chat state for one Wmid through IMessagesApi.MessagesGetStateAsync. The WmidApiRequest
 * base stores the Wmid, and the class carries the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Message
{
    #region Operation 'MessagesGetState'

    public class GetChatStateRequestRequest : WmidApiRequest<TalvoTorWebModelsMessagesChatStateModel, IMessagesApi>, IRetriableRequest
    {
        public GetChatStateRequestRequest(string wmid) : base(wmid)
        {
        }

        public override Task<TalvoTorWebModelsMessagesChatStateModel> Execute(IMessagesApi api)
        {
            return api.MessagesGetStateAsync(Wmid);
        }
    }

    #endregion
}
