using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Explicit values, with No as 0 and therefore the default.
	/// </summary>
	public enum ProtectionTypes
	{
		No = 0,

		Time = 1,

		Code = 2
	}
}
