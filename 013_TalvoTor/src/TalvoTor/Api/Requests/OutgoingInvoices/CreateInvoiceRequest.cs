/*
 * Creates an outgoing invoice through IOutgoingInvoicesApi and hands back only the numeric Id of
 * the record the API returns. The constructor stores the system number and the model, and Execute
 * sends them in the order the client method takes: model first, then system.
 */
using System.Threading.Tasks;

using Api.Core;
using Api.Core.Extensions;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = System.Int64;

namespace TalvoTor.Api.Requests.OutgoingInvoices
{
	public class CreateInvoiceRequest : ApiRequestContext<Result, IOutgoingInvoicesApi>
	{
		public int System { get; set; }
		public TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel Model { get; set; }

		public CreateInvoiceRequest (int system, TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel model)
		{
			this.System = system;
			Model = model;
		}

		#region implemented abstract members of ApiRequestContext
		public override async Task<Result> Execute (IOutgoingInvoicesApi api)
		{
			// ConfigureAwait(false) lets the code after the await run without the caller's
			// synchronization context; the explicit cast then turns Id into Result, an alias for
			// System.Int64.
			var result = (await api.OutgoingInvoicesCreateAsync (Model, this.System).ConfigureAwait(false));
			return (Result)result.Id;
		}
		#endregion
	}
}
