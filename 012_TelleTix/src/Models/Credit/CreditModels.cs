/*
 * Credit screen models. ListModel fetches the transactions for the credit whose Id is set
 * beforehand and publishes them in Transactions. ConfirmModel fetches return details for an
 * operation once OperationId is set and Init is awaited.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using App.Core.Exceptions;
using App.Core.Security;
using Api.Core;
using Api.Core.Requests;
using Api.Core.Requests.Credit;
using DynamicData;
using IO.Swagger.Api;

using md = IO.Swagger.Model;

namespace TelleTix.Models.Credit
{

    public class ListModel : Model
    {
        private readonly QuaritroUserModel _user;

        /// <summary>
        /// Must be set before Load, since the default 0 is sent in the request unchanged.
        /// </summary>
        public long Id { get; set; } = 0;

        public SourceList<md.TalvoTorWebModelsTransactionsTransaction> Transactions { get; } = new SourceList<md.TalvoTorWebModelsTransactionsTransaction>();

        public ListModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            // ConfigureAwait(true) resumes on the captured context, so the list update below runs
            // there, for example on the UI thread when Load is started from it.
            var r = await _user
                .Execute<List<md.TalvoTorWebModelsTransactionsTransaction>, ICreditApi>(new GetCreditTransactionsRequest(this.Id), false)
                    .ConfigureAwait(true);

            // Update comes from TelleTix.Extensions. Subscribers observe the list through the
            // SourceList, so the same instance must be kept and refilled, never replaced.
            this.Transactions.Update(r);
        }

    }

    public class ConfirmModel
    {
        public Guid OperationId { get; set; }
        public md.TalvoTorWebModelsWmTransactionCreditReturnDetailsModel TransDetails { get; private set; }

        public async Task Init(QuaritroUserModel user)
        {
            // Because of ConfigureAwait(false), TransDetails may be assigned outside the caller's
            // context.
            var r = await user.CreditReturn.GetDetails(OperationId).ConfigureAwait(false);

            this.TransDetails = r;
        }
    }
}
