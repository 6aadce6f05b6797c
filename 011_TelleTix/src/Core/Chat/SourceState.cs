/*
 * Mutable holder for a source's pushed id and new-items loading flag.
 */
namespace TelleTix.Core.Chat
{
    public class SourceState
    {
        public long PushedId { get; set; }
        public bool IsNewItemsLoading { get; set; }
    }
}
