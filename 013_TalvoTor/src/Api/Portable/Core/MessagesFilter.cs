using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Same numbers as IncomingInvoiceFilter: No is 0 and Wmid is 2.
	/// </summary>
	public enum MessagesFilter
	{
		No = 0,

		Wmid = 2
	}
}
