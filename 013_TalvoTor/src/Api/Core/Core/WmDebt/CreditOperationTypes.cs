/*
 * Direction of a credit operation; requests send it as 0 or 1.
 */
namespace Api.Core.Core.WmDebt
{
    public enum CreditOperationTypes
    {
        Borrow = 0,
        Lend = 1
    }
}
