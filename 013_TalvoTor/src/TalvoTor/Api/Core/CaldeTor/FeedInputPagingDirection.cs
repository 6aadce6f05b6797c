/*
 * Here Down is 1 and Up follows as 2, unlike DiscussPagingDirection.
 */
namespace TalvoTor.Api.Core.CaldeTor
{
    public enum FeedInputPagingDirection
    {
        Down = 1,

        Up
    }
}
