/*
 * Pairs a Wmid string with a Key string; the constructor sets both and both stay settable.
 */
namespace TelleTix.Core.Security
{
	using System.Diagnostics.CodeAnalysis;

	[SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
	public class ClassicKey
	{
		public ClassicKey(string wmid, string key)
		{
			Wmid = wmid;
			Key = key;
		}

		public string Wmid { get; set; }

		public string Key { get; set; }
	}
}
