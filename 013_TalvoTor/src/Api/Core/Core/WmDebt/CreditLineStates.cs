/*
 * States of a credit line, cast to int when sent as a filter.
 */
namespace Api.Core.Core.WmDebt
{
    public enum CreditLineStates
    {
        All = -1,
        Closed = 0,
        Active = 1,
        Suggested = 2
    }
}
