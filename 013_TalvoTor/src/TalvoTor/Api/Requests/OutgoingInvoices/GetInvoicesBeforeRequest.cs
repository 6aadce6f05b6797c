/*
 * Fetches a page of outgoing invoices before a cutoff moment through IOutgoingInvoicesApi. The
 * cutoff and page size are fixed at construction. The constructor leaves Wmid null, so it must be
 * assigned before Execute if it is to be sent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using Result = System.Collections.Generic.List<IO.Swagger.Model.TalvoTorWebModelsInvoice>;

namespace TalvoTor.Api.Requests.OutgoingInvoices
{
	public class GetInvoicesBeforeRequest : ApiRequestContext<Result, IOutgoingInvoicesApi>, IRetriableRequest
	{
		private readonly int _size;
		private readonly DateTime _to;

		public string Wmid { get; set; }

		public GetInvoicesBeforeRequest (DateTime to, int size)
		{
			_size = size;
			_to = to;
		}
		#region implemented abstract members of ApiRequestContext
		public override Task<Result> Execute (IOutgoingInvoicesApi api)
		{
			// The client's task is returned without awaiting. Arguments go in the order cutoff,
			// size, Wmid.
			return api.OutgoingInvoicesListAllAsync (_to, _size, Wmid);
		}
		#endregion
	}
}
