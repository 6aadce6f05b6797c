/*
 * Grouped feed item kinds numbered implicitly from Group = 1 upward, so DeletedFromGroups is 18;
 * inserting a member shifts every later number.
 */
namespace TalvoTor.Api.Core.CaldeTor
{
    public enum FeedItemGroupedType
    {
        Group = 1,

        Service,

        FriendNew,

        FriendDel,

        PhotoNew,

        Commented,

        Voted,

        JoinInGroup,

        LeaveFromGroup,

        MembersAddedToGroup,

        RemovedFromGroup,

        GroupNameUpdated,

        RemovedFromGroups,

        MemberAddedToGroups,

        JoinInGroups,

        LeaveFromGroups,

        DeletedFromGroup,

        DeletedFromGroups
    }
}
