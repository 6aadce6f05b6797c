/*
 * Query states 0 to 5; deleted ones split by whether money was returned.
 */
namespace TalvoTor.Api.Core.TelsaNex
{
    public enum MyQueryState
    {
        Unpaid = 0,

        PaidButNotRedeemed = 1,

        Completed = 2,

        Merged = 3,

        DeletedMoneyNotReturned = 4,

        DeletedMoneyReturned = 5,
    }
}
