/*
 * Push notification payload: the wmid it targets, its numeric type, and an optional count.
 */
namespace App.Core.Push
{
	public class PushNotification
	{
		public PushNotification(string wmid, int type)
		{
			Wmid = wmid;
			Type = type;
		}

		public string Wmid { get; set; }
		public int Type { get; set; }
		public int? Count { get; set; }
	}
}
