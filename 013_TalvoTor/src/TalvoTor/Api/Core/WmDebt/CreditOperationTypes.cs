/*
 * Credit operation kinds numbered 0 to 15 without gaps; Income is zero, so an unset value reads as
 * Income.
 */
namespace TalvoTor.Api.Core.WmDebt
{
    public enum CreditOperationTypes
    {
        Income = 0,

        Outgoing = 1,

        Borrow = 2,

        Lend = 3,

        Credit = 4,

        Loan = 5,

        Invest = 6,

        IOwe = 7,

        OweMe = 8,

        From = 9,

        To = 10,

        Tender = 11,

        TenderAccept = 12,

        TenderCreate = 13,

        ApprovedCreditLine = 14,

        Prolongation = 15
    }
}
