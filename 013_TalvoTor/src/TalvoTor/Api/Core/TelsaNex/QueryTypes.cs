/*
 * Query filter values; All is 3, between Completed and Merged.
 */
namespace TalvoTor.Api.Core.TelsaNex
{
    public enum QueryTypes
    {
        Unpaid = 0,

        PaidButNotRedeemed = 1,

        Completed = 2,

        All = 3,

        Merged = 4,

        Deleted = 5
    }
}
