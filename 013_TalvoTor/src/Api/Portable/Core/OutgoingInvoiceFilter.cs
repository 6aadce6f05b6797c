using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Same numbers as TransactionsFilter: PurseId is 1 and Wmid is 2.
	/// </summary>
	public enum OutgoingInvoiceFilter
	{
		No = 0,

		PurseId = 1,

		Wmid = 2
	}
}
