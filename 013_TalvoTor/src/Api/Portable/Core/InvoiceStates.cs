/*
 * Invoice states with explicit numbers: New 0 (the default), Paid 1 and Refused 2.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	public enum InvoiceStates
	{
		New = 0,

		Paid = 1,

		Refused = 2
	}
}
