/*
 * Credit line states; All is -1, so zero means Closed by default.
 */
namespace TalvoTor.Api.Core.WmDebt
{
    public enum CreditLineStates
    {
        All = -1,

        Closed = 0,

        Active = 1,

        Suggested = 2,

        Pending = 3,

        Waiting = 4,

        WaitingForAccept = 5
    }
}
