using System;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Messages
{
	/// <summary>
	/// Asks the chat's list to scroll the item into view at the given position.
	/// </summary>
	public class MakeVisibleEventArg : EventArgs
	{
		public MakeVisibleEventArg(ChatItem item, ScrollToPosition position = ScrollToPosition.Start)
		{
			Item = item;
			Position = position;
		}

		public ChatItem Item { get; }

		public ScrollToPosition Position { get; }
	}
}
