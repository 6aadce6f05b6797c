using IO.Swagger.Model;
using TelleTix.Core.Model;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// A plain text message, with its quote, forward header and link preview.
	/// </summary>
	public class SimpleChatMessage : ChatItem
	{
		public SimpleChatMessage(TalvoTorWebModelsMessagesMessage m, Chat vm, QuaritroUserModel user, double fs) : base(m, user, fs)
		{
			AddMsgContextActions(vm, m);
		}
	}
}
