/*
 * Sort choices for outgoing invoices, numbered 0 and 2 like the incoming ones.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Core.Core
{
	public enum OutgoingInvoiceSorting
	{
		No = 0,

		IssueDate = 2
	}
}
