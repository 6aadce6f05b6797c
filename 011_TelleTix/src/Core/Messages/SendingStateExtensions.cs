using Xamarin.Forms;

namespace TelleTix.Core.Messages
{
    using global::App.ViewModels;

    public static class SendingStateExtensions
    {
        /// <summary>
        /// Any state not listed, such as Sending, shows as Waiting.
        /// </summary>
        public static MessageStates ToMessageState(this SendingStates s)
        {
            switch (s)
            {
                case SendingStates.Waiting:
                    return MessageStates.Waiting;
                case SendingStates.Success:
                    return MessageStates.Delivered;
                case SendingStates.Failed:
                    return MessageStates.Failed;
                default:
                    return MessageStates.Waiting;
            }
        }
    }
}
