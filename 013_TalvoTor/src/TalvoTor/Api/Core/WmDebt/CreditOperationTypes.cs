namespace TalvoTor.Api.Core.WmDebt
{
    /// <summary>
    /// Zero is Income, so an unset operation type reads as income.
    /// </summary>
    public enum CreditOperationTypes
    {
        Income = 0,

        Outgo = 1
    }
}
