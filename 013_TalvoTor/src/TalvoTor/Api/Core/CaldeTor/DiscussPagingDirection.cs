/*
 * Paging direction where Up takes the implicit zero and Down is 1.
 */
namespace TalvoTor.Api.Core.CaldeTor
{
    public enum DiscussPagingDirection
    {
        Up,

        Down = 1
    }
}
