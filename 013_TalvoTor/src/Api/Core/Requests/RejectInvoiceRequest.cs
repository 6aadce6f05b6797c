/*
 * Rejects an incoming invoice by deleting it through the incoming-invoices API.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;

namespace Api.Core.Requests
{
	public class RejectInvoiceRequest : ApiRequestContext<IIncomingInvoicesApi>
	{
		public long Id { get; set; }

		/// <summary>
		/// The constructor does not set it, so it is sent as 0 unless assigned first.
		/// </summary>
		public int SystemId { get; set; }

		public RejectInvoiceRequest(long id) 
		{
			Id = id;
		}

		public override Task ExecuteImpl(IIncomingInvoicesApi api)
		{
			return api.IncomingInvoicesDeleteAsync(Id, SystemId);
		}
	}
}
