/*
 * Pays an invoice through the pay-invoice API in the usual Initiate, GetDetails, Complete sequence
 * keyed by the operation id. Complete returns the server's create result. Only after that call
 * succeeds does it stamp update times and invalidate the cached purses, incoming invoices and
 * transactions. Incoming invoices are included because paying one changes that list as well as the
 * balances.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using App.Core.Model;
using IO.Swagger.Model;

namespace TelleTix.Core.Model
{
    public class PayInvoiceActionSource
    {
        private readonly QuaritroUserModel _user;


        public PayInvoiceActionSource(QuaritroUserModel user)
        {
            _user = user;
        }


        /// <summary>
        /// systemId is 0 when the caller omits it. It is set on the request as a property after
        /// construction.
        /// </summary>
        public Task<TalvoTorWebModelsInitiateTransactionResult> Initiate(TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel model, int systemId = 0)
        {
            return _user.Execute<TalvoTorWebModelsInitiateTransactionResult, IO.Swagger.Api.IPayInvoiceApi>(
                new PayInvoiceInitiateRequest(model) { SystemId = systemId });
        }


        public Task<TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel> GetDetails(Guid operationId)
        {
            return _user.Execute<TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel, IO.Swagger.Api.IPayInvoiceApi>(
                new PayInvoiceGetDetailsRequest(operationId));
        }


        public async Task<TalvoTorWebModelsCreateResult> Complete(Guid operationId)
        {
            // An exception here skips every stamp and invalidation below.
            var res = await _user.Execute<TalvoTorWebModelsCreateResult, IO.Swagger.Api.IPayInvoiceApi>(
                new PayInvoiceCompleteRequest(operationId)).ConfigureAwait(false);

            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Purses);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);
            // On top of purses and transactions, this also stamps incoming invoices; their cache
            // is invalidated a few lines down.
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.IncomingInvoices);

            _user.Purses.WmPurses.InvalidateCache();
            _user.Purses.PseudoPurses.InvalidateCache();
            _user.IncomingInvoices.InvalidateCache();
            _user.Transactions.InvalidateCache();

            return res;
        }
    }
}
