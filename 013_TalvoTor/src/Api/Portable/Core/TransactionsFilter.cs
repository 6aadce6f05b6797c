using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Same numbers as OutgoingInvoiceFilter: No is 0, PurseId 1, Wmid 2.
	/// </summary>
	public enum TransactionsFilter
	{
		No = 0,

		PurseId = 1,

		Wmid = 2
	}
}
