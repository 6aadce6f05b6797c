/*
 * Fetches pay-invoice transaction details for OperationId. Set OperationId before calling Init,
 * which stores the result in TransDetails, the only place it is assigned.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Core.Model;

namespace TelleTix.Models.PayInvoice
{
    public class ConfirmModel
    {
        public Guid OperationId { get; set; }
        public TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel TransDetails { get; private set; }

        public async Task Init(QuaritroUserModel user)
        {
            var transDetailsModel = await user.PayInvoice.GetDetails(OperationId).ConfigureAwait(false);
            TransDetails = transDetailsModel;
        }
    }
}
