using IO.Swagger.Model;

namespace TelleTix.Models.CaldeTor
{
	/// <summary>
	/// One comment of a discussion as the model holds it; the bare base marks a slot that is no
	/// comment (see LoadMoreFakeDiscussionEvent).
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
