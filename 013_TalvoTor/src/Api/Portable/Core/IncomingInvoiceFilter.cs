using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Wmid is 2 and no member holds 1.
	/// </summary>
	public enum IncomingInvoiceFilter
	{
		No = 0,

		Wmid = 2
	}
}
