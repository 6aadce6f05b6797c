/*
 * Sort choices for incoming invoices: No is 0 and IssueDate is 2, so no member holds 1.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Core.Core
{
	public enum IncomingInvoiceSorting
	{
		No = 0,

		IssueDate = 2
	}
}
