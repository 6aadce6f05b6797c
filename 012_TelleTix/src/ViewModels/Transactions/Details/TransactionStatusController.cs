using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Extensions;

namespace TelleTix.ViewModels.Transactions.Details
{
    /// <summary>
    /// Status header of a transaction: its state text under the state label.
    /// </summary>
    public class TransactionStatusController : IStatusController
    {
        public void Fill(StatusField field, object obj)
        {
            if (!(obj is TalvoTorWebModelsTransactionsTransaction tran))
                return;

            field.Label = SR.Transaction_Details_State;
            field.Value = tran.GetStateDescription();
        }
    }
}
