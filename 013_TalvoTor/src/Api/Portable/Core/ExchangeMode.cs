/*
 * Two exchange directions: Buy is 0 and so the default, and Sell is 1.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	public enum ExchangeMode
	{
		Buy,

		Sell
	}
}
