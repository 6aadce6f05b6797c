/*
 * Wraps one loan payment as a dated list row. Tapping the row opens the transaction details page
 * for that payment's transaction.
 */
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.Transactions.Details;

namespace TelleTix.ViewModels.WmDebt
{
    public class PaymentsListItem : DetailsListItemBase
    {
        public int Id { get; set; }

        /// <summary>
        /// The transaction id is kept separate from the payment Id, and navigation uses this one,
        /// not Id.
        /// </summary>
        public int TransId { get; set; }

        public TalvoTorWebModelsWmDebtCreditPayment Item { get; set; }

        public PaymentsListItem(TalvoTorWebModelsWmDebtCreditPayment p)
        {
            Id = p.Id;
            DateText = p.Date.LocalPrettify();
            FormattedTextFunc = () => p.GetCorrEventTitleWithoutIDWithDate();
            // For a transaction id of 42, the details read "ID: 42".
            Details = $"ID: {p.WmTranId}";
            TransId = p.WmTranId;
            Item = p;
        }

        protected override Task Navigate()
        {
            return Navigation.PushAsync<Transactions.Details.Index>((v, page) =>
            {
                v.Id = TransId;
            });
        }      
    }
}
