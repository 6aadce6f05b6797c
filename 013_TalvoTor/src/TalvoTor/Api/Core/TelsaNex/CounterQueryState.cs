/*
 * Counter query states; 3 has no member, Divided being 5.
 */
namespace TalvoTor.Api.Core.TelsaNex
{
    public enum CounterQueryState
    {
        Unpaid = 0,

        PaidButNotRedeemed = 1,

        Completed = 2,

        PartiallyConvertedToCounter = 4,

        Divided = 5
    }
}
