/*
 * Holds an operation id and, once Init has finished, the merchant payment details fetched for it.
 * OperationId must be set before calling Init, and TransDetails stays null until then.
 */
using System;
using System.Threading.Tasks;
using App.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api;
using TelleTix.Core.Model;

namespace TelleTix.Models.WmMerchant
{
    public class ConfirmModel
    {
        public Guid OperationId { get; set; }

        public TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel TransDetails { get; private set; }

        public async Task Init(QuaritroUserModel user)
        {
            // ConfigureAwait(false) means the assignment may run off the caller's context.
            TransDetails = await user.WmMerchant.GetDetails(OperationId).ConfigureAwait(false);
        }
    }
}
