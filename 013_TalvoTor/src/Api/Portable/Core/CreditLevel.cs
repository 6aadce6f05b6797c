using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Levels step by 10. Unknown is 0 and so the default.
	/// </summary>
	public enum CreditLevel
	{
		Unknown = 0,

		Low = 10,

		Average = 20,

		High = 30,

		VeryHigh = 40
	}
}
