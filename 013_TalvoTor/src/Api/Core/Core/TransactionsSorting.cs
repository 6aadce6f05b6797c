/*
 * Sort choices for transactions: No is 0 and UpdateDate is 2, so no member holds 1.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Core.Core
{
	public enum TransactionsSorting
	{
		No = 0,

		UpdateDate = 2
	}
}
