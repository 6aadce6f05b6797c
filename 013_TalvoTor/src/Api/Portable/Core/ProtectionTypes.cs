using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Explicit values, with None as 0 and therefore the default.
	/// </summary>
	public enum ProtectionTypes
	{
		None = 0,

		Period = 1,

		Code = 2
	}
}
