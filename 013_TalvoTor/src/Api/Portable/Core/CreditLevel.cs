/*
 * Credit levels spaced ten apart, from Red at 10 to Blue at 40, with Unknown at 0.
 */
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	public enum CreditLevel
	{
		Unknown = 0,

		Red = 10,

		Yellow = 20,

		Green = 30,

		Blue = 40
	}
}
