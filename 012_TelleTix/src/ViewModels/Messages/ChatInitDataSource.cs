using App.Core.FilePicker;
using IO.Swagger.Model;
using TelleTix.Core.Messages;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// What a chat opens with: the correspondent (WMID and, when known, nick), a text to put in
	/// the input or to send at once, and files to send.
	/// </summary>
	public class ChatInitDataSource
	{
		public ChatInitDataSource(string wmid, string nick = null)
		{
			Wmid = wmid;
			Nick = nick;
		}

		public ChatInitDataSource(TalvoTorWebModelsMessagesMessage m) : this(m.CorrWmid, m.CorrNick)
		{
		}

		public ChatInitDataSource(MessageSendingQueueItem m) : this(m.CorrWmid, m.CorrNick)
		{
		}

		public ChatInitDataSource(TalvoTorWebModelsCorrespondentsCorrespondent c) : this(c.Wmid, c.Nick)
		{
		}

		public ChatInitDataSource(TalvoTorWebModelsUsersUser u) : this(u.Wmid, u.Nick)
		{
		}

		public string Wmid { get; }

		public string Nick { get; }

		/// <summary>
		/// Put in the input instead of the saved draft.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Sent as a message once the chat has opened.
		/// </summary>
		public string SendOnOpenText { get; set; }

		public FileData[] Files { get; set; }
	}
}
