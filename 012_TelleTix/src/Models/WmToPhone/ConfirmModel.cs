/*
 * Holds transfer details from the user's WmToPhone service. Set OperationId, then await Init to
 * fetch TransDetails, which stays null until Init completes.
 */
using System;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using App.Core.Exceptions;
using App.Core.Security;
using System.Threading.Tasks;
using Api.Core;

using md = IO.Swagger.Model;

namespace TelleTix.Models.WmToPhone
{
    public class ConfirmModel
    {
        public Guid OperationId { get; set; }
        public md.TalvoTorWebModelsWmToPhoneTransDetailsModel TransDetails { get; private set; }

        public async Task Init(QuaritroUserModel user)
        {
            // Because of ConfigureAwait(false), the assignment below may run outside the caller's
            // context.
            var r = await user.WmToPhone.GetDetails(OperationId).ConfigureAwait(false);

            this.TransDetails = r;
        }
    }
}
