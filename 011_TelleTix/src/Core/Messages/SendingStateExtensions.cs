/*
 * Maps a queue sending state to the message state shown in chat: Waiting shows as sending, Success
 * as read and Failed as a sending error.
 */
using Xamarin.Forms;

namespace TelleTix.Core.Messages
{
    using global::App.ViewModels;

    public static class SendingStateExtensions
    {
        public static MessageStates ToMessageState(this SendingStates s)
        {
            switch (s)
            {
                case SendingStates.Waiting:
                    return MessageStates.Sending;
                case SendingStates.Success:
                    return MessageStates.Read;
                case SendingStates.Failed:
                    return MessageStates.SendingError;
                // Every other state, including Sending, is shown as still sending.
                default:
                    return MessageStates.Sending;
            }
        }
    }
}
