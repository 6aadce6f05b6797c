/*
 * Fetches one message by id; the id is stored by the IdApiRequest base. Marked IRetriableRequest.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class GetMessageRequest : IdApiRequest<TalvoTorWebModelsMessagesMessage, IMessagesApi>, IRetriableRequest
	{
		public GetMessageRequest(long id) : base(id)
		{
		}

		public override Task<TalvoTorWebModelsMessagesMessage> Execute(IMessagesApi api)
		{
			// Id is narrowed to int for the API call.
			return api.MessagesGetAsync((int)Id);
		}
	}
}
