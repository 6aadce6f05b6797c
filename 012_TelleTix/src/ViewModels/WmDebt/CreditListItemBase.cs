using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Extensions;

namespace TelleTix.ViewModels.WmDebt
{
    /// <summary>
    /// A loan row: the counterparty's picture, the repayment date; it opens the loan (details
    /// and payments).
    /// </summary>
    public abstract class CreditListItemBase : DetailsListItemBase
    {
        public TalvoTorWebModelsWmDebtCredit Item { get; }

        protected CreditListItemBase(TalvoTorWebModelsWmDebtCredit p)
        {
            Item = p;
            ImagePath = ImageExtensions.GetCorrIcon(p.CorrWmid);
            DateText = p.ReturnDate.LocalPrettify();
        }

        protected override Task Navigate() => Navigation.PushAsync<LoanRoot>((vm, page) => vm.Id = Item.Id);

        public override bool Equals(object obj) => obj is CreditListItemBase c && c.Item.Id == Item.Id && c.Item.State == Item.State;

        public override int GetHashCode() => Item.Id;
    }
}
