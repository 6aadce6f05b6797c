using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace Api.Portable.Core
{
	/// <summary>
	/// Unknown is 0 and the default. The other values are explicit.
	/// </summary>
	public enum KeeperTypes
	{
		Unknown = 0,

		WinPro = 1,

		KeeperLight = 2,

		KeeperMobile = 3,

		KeeperMini = 4,

		Capitaller = 5,

		Embedded = 6,

		WebPro = 7,

		Wncn = 8,

		Firefox = 9
	}
}
