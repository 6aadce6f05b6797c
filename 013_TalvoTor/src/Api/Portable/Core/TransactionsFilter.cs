using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Same numbers as OutgoingInvoiceFilter: All is 0, Purse 1, Corr 2.
	/// </summary>
	public enum TransactionsFilter
	{
		All = 0,

		Purse = 1,

		Corr = 2
	}
}
