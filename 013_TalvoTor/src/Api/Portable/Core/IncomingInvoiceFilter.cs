using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Correspondent is 2 and no member holds 1.
	/// </summary>
	public enum IncomingInvoiceFilter
	{
		None = 0,

		Correspondent = 2
	}
}
