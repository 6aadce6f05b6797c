/*
 * Asks the outgoing-invoice API for new invoices for a Wmid, sending the chat states the caller
 * supplies. The list is wrapped in a new TalvoTorWebModelsChatChatStatesModel only when Execute
 * runs, so whatever Items holds at that moment is what the API receives.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = System.Collections.Generic.List<IO.Swagger.Model.TalvoTorWebModelsInvoice>;

namespace TalvoTor.Api.Requests.OutgoingInvoices
{
	public class GetNewRequest : ApiRequestContext<Result, IOutgoingInvoicesApi>, IRetriableRequest
	{
		public List<TalvoTorWebModelsChatChatStateModel> Items { get; set; }
		public string Wmid { get; set; }

		public GetNewRequest (string wmid, List<TalvoTorWebModelsChatChatStateModel> items)
		{
			Items = items;
			Wmid = wmid;
		}

		#region implemented abstract members of ApiRequestContext

		public override Task<Result> Execute (IOutgoingInvoicesApi api)
		{
			return api.OutgoingInvoicesGetNewAsync (Wmid, new TalvoTorWebModelsChatChatStatesModel () { Items = Items });
		}
		#endregion
	}
}
