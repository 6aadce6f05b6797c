/*
 * Holds the purse, number, currency and amount for a withdrawal to a card, and picks which amount
 * a top-up method reports as received.
 */
using TelleTix.ViewModels.WmToPurse;
using TelleTix.Core.Model;

namespace TelleTix.ViewModels.WithdrawToCard
{
    public class WithdrawToCardContext
    {
        public PursePickerItem Purse { get; set; }

        public string Number { get; set; }

        public string Currency { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Takes the first nonzero of the fee's WmAmount, AmountRecomended, AmountRequested and
        /// then Amount. A null Fee skips the first step; for example, fee 0, recommended 0 and
        /// requested 50 gives 50.
        /// </summary>
        public decimal GetReceiveAmount(IO.Swagger.Model.TalvoTorWebModelsTopupFromCardCardTopupMethod m)
        {
            decimal amount = 0M;

            if (m.Fee != null)
            {
                amount = m.Fee.WmAmount;
            }

            if (amount == 0M)
                amount = m.AmountRecomended;

            if (amount == 0M)
                amount = m.AmountRequested;

            if (amount == 0M)
                amount = Amount;

            return amount;
        }
    }
}
