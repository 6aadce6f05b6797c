using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Same numbers as TransactionsFilter: Purse is 1 and Wmid is 2.
	/// </summary>
	public enum OutgoingInvoiceFilter
	{
		None = 0,

		Purse = 1,

		Wmid = 2
	}
}
