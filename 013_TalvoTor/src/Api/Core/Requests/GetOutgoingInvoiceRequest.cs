/*
 * Fetches one outgoing invoice by id, held by the IdApiRequest base, and returns the invoice
 * model.
 */
using System.Threading.Tasks;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
	public class GetOutgoingInvoiceRequest : IdApiRequest<TalvoTorWebModelsInvoice, IOutgoingInvoicesApi>, IRetriableRequest
	{
		public GetOutgoingInvoiceRequest(long id) : base(id)
		{

		}

		public override Task<TalvoTorWebModelsInvoice> Execute(IOutgoingInvoicesApi api)
		{
			// The long id is passed without narrowing.
			return api.OutgoingInvoicesGetAsync(Id);
		}
	}
}
