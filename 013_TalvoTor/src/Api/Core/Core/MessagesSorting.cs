/*
 * Sort choices for messages: No is 0 and SentDate is 2, so no member holds 1.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Core.Core
{
	public enum MessagesSorting
	{
		No = 0,

		SentDate = 2
	}
}
