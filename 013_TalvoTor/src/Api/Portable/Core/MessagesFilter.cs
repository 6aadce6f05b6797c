using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Same numbers as IncomingInvoiceFilter: All is 0 and Correspondent is 2.
	/// </summary>
	public enum MessagesFilter
	{
		All = 0,

		Correspondent = 2,

		Income = 1
	}
}
