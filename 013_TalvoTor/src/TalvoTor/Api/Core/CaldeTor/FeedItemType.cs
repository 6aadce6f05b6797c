namespace TalvoTor.Api.Core.CaldeTor
{
    /// <summary>
    /// Values are implicit (0, 1, 2), so their order defines the numbers.
    /// </summary>
    public enum FeedItemType
    {
        SingleEvent,

        GroupedEvent,
        
        Service,

        // The names the feed's callers give the first two.
        Single = SingleEvent,

        Post = SingleEvent,

        Grouped = GroupedEvent
    }
}
