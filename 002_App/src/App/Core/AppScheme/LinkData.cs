/*
 * Immutable pair of a link URL and the event source it arrived from.
 */
namespace App.Core.AppScheme
{
	using App.Core.IncomingEvents;

	public class LinkData
	{
		public string Url { get; }

		public EventSource Src { get; }

		public LinkData(string url, EventSource src)
		{
			this.Url = url;
			this.Src = src;
		}
	}
}
