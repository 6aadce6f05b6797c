/*
 * Fetches messages in a chat with one correspondent, by WMID, that come after a given message id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class GetNewChatMessagesRequest : ApiRequestContext<List<TalvoTorWebModelsMessagesMessage>, IMessagesApi>, IRetriableRequest
	{
		public long Id { get; set; }

		public string Wmid { get; set; }

		public GetNewChatMessagesRequest(string wmid, long id)
		{
			Id = id;
			Wmid = wmid;
		}

		public override Task<List<TalvoTorWebModelsMessagesMessage>> Execute(IMessagesApi api)
		{
			// Id is narrowed to int, the type the API call takes.
			return api.MessagesNewAsync(Wmid, (int)Id);
		}
	}
}
