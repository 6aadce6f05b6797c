/*
 * Who deleted a discussion; numbering starts at 1, so zero names nothing.
 */
namespace TalvoTor.Api.Core.CaldeTor
{
    public enum DiscussDeletedBy
    {
        DiscussAuthor = 1,

        EventAuthor = 2,

        GroupAdmin = 3
    }
}
