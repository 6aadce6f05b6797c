/*
 * Holds a correspondent's Wmid and Nick; both are set by the constructor and stay writable
 * afterwards.
 */
namespace TelleTix.Core
{
	public class CorrActionData
	{
		public CorrActionData(string wmid, string nick)
		{
			Wmid = wmid;
			Nick = nick;
		}

		public string Wmid { set; get; }
		public string Nick { set; get; }
	}
}
