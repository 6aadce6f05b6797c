/*
 * Pairs a wmid with a total count value.
 */
namespace App.Core.Push
{
	public class UserTotalCounter
	{
		public UserTotalCounter(string wmid, int c)
		{
			Wmid = wmid;
			Count = c;
		}

		public string Wmid { get; set; }
		public int Count { get; set; }
	}
}
