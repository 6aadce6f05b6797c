using IO.Swagger.Model;

namespace TelleTix.Models.CaldeTor
{
	/// <summary>
	/// One comment of a discussion as the model holds it; one without Data is the slot of the
	/// event itself (or, as LoadMoreFakeDiscussionEvent, the "load more" slot).
	/// </summary>
	public class DiscussionEvent
	{
		public DiscussionEvent()
		{
		}

		public DiscussionEvent(TalvoTorWebModelsCaldeTorDiscussDataViewModel data)
		{
			Data = data;
		}

		public TalvoTorWebModelsCaldeTorDiscussDataViewModel Data { get; }

		public int Id => Data?.Id ?? 0;
	}
}
