using TelleTix.Core.Chat;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// A message still in the sending queue: it shows the queue's state, and a tap retries a send
	/// that failed.
	/// </summary>
	public class SendingSimpleChatMessage : ChatItem
	{
		public SendingSimpleChatMessage(SendingChatHistoryItem m, Chat vm, QuaritroUserModel user, double fs) : base(m.Message, user, fs)
		{
			GroupOrder = 1;
			State = m.Item.SendingState.ToMessageState();
			CanRetry = m.CanRetry;
			m.Item.PropertyChanged += (s, e) =>
			{
				if (e.PropertyName == nameof(MessageSendingQueueItem.SendingState))
				{
					Device.BeginInvokeOnMainThread(() => State = m.Item.SendingState.ToMessageState());
				}
			};
			m.PropertyChanged += (s, e) =>
			{
				if (e.PropertyName == nameof(SendingChatHistoryItem.CanRetry))
				{
					Device.BeginInvokeOnMainThread(() => CanRetry = m.CanRetry);
				}
			};
			NavigateCommand = new Command(async () =>
			{
				var retry = m.CanRetry ? m.TryRetry() : null;
				if (retry != null)
				{
					vm.CheckSendMessageResult(await retry.ConfigureAwait(false));
				}
			});
		}
	}
}
