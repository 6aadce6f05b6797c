/*
 * Mutable holder for a single history-loading flag.
 */
namespace TelleTix.Core.Chat
{
    public class State
    {
        public bool IsHistoryLoading { get; set; }
    }
}
