/*
 * Transfers between WM purses through the transaction API: Initiate with a model and a system id,
 * then GetDetails and Complete with the operation id. Complete returns the create result. Only
 * after that call succeeds does it stamp purse and transaction update times and invalidate WM
 * purses, pseudo purses and transactions.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using App.Core.Model;
using IO.Swagger.Model;

namespace TelleTix.Core.Model
{
    public class WmTransActionSource
    {
        private readonly QuaritroUserModel _user;


        public WmTransActionSource(QuaritroUserModel user)
        {
            _user = user;
        }


        /// <summary>
        /// systemId has no default here, unlike the pay-invoice source, so every caller must pass
        /// one.
        /// </summary>
        public Task<TalvoTorWebModelsInitiateTransactionResult> Initiate(TalvoTorWebModelsWmTransactionInitiateTransactionModel model, int systemId)
        {
            return _user.Execute<TalvoTorWebModelsInitiateTransactionResult, IO.Swagger.Api.IWmTransactionApi>(
                new WmTransactionInitiateRequest(model) { SystemId = systemId });
        }


        public Task<TalvoTorWebModelsWmTransactionTransDetailsModel> GetDetails(Guid operationId)
        {
            return _user.Execute<TalvoTorWebModelsWmTransactionTransDetailsModel, IO.Swagger.Api.IWmTransactionApi>(
                new WmTransactionGetDetailsRequest(operationId));
        }


        public async Task<TalvoTorWebModelsCreateResult> Complete(Guid operationId)
        {
            // If this throws, the time stamps and cache invalidations below are skipped.
            var res = await _user.Execute<TalvoTorWebModelsCreateResult, IO.Swagger.Api.IWmTransactionApi>(
                new WmTransactionCompleteRequest(operationId)).ConfigureAwait(false);

            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Purses);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);

            _user.Purses.WmPurses.InvalidateCache();
            _user.Purses.PseudoPurses.InvalidateCache();
            _user.Transactions.InvalidateCache();

            return res;
        }
    }
}
