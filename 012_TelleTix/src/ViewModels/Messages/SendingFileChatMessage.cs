/*
 * Sending view model for a file message: reuses the simple sending message setup, then shows the
 * file description as its text and wraps the sending item in an attachment.
 */
using TelleTix.Core.Model;
using TelleTix.Core.Messages;
using TelleTix.Core;
using TelleTix.Core.Chat;

namespace TelleTix.ViewModels.Messages
{
	public class SendingFileChatMessage : SendingSimpleChatMessage
	{		
		public SendingFileChatMessage(SendingChatHistoryItem m, Chat vm, QuaritroUserModel user, double fs) : base (m, vm, user, fs)
		{
			Text = m.Item.FileDescription;
			Attachement = new FileAttachement(m);
		}

        public FileAttachement Attachement { get; set; }		
	}
}
