/*
 * Fetches a page of chat history with one correspondent, identified by WMID, from a message id,
 * limited to Count messages.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class GetChatHistoryRequest : ApiRequestContext<List<TalvoTorWebModelsMessagesMessage>, IMessagesApi>, IRetriableRequest
	{
		public long Id { get; set; }

		public int Count { get; set; }

		public string Wmid { get; set; }

		public GetChatHistoryRequest(string wmid, long id, int count)
		{
			Id = id;
			Wmid = wmid;
			Count = count;
		}

		public override Task<List<TalvoTorWebModelsMessagesMessage>> Execute(IMessagesApi api)
		{
			// Id is narrowed to int for the API; Count is passed unchanged.
			return api.MessagesHistoryAsync(Wmid, (int)Id, Count);
		}
	}
}
