/*
 * Fetches WmTrans transaction details for OperationId. Set OperationId before calling Init, which
 * stores the awaited result in TransDetails, its only assignment.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.Core.Model;

namespace TelleTix.Models.WmToPurse
{
    public class ConfirmModel
    {
        public Guid OperationId { get; set; }
        public TalvoTorWebModelsWmTransactionTransDetailsModel TransDetails { get; private set; }

        public async Task Init(QuaritroUserModel user)
        {
            var transDetailsModel = await user.WmTrans.GetDetails(OperationId).ConfigureAwait(false);
            TransDetails = transDetailsModel;
        }
    }
}
