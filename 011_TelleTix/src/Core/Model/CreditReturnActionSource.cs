/*
 * Runs a credit return in three calls against the credit API: Initiate with a model, then
 * GetDetails and Complete with the operation id. Only Complete has side effects. Once the server
 * call has finished, it stamps the purse and transaction update times and calls InvalidateCache on
 * the WM purses and the transaction list.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using Api.Core.Requests.Credit;
using App.Core.Model;
using IO.Swagger.Model;

namespace TelleTix.Core.Model
{
    public class CreditReturnActionSource
    {
        private readonly QuaritroUserModel _user;


        public CreditReturnActionSource(QuaritroUserModel user)
        {
            _user = user;
        }


        public Task<TalvoTorWebModelsInitiateTransactionResult> Initiate(TalvoTorWebModelsReturnCreditInitiateReturnCreditModel model)
        {
            return _user.Execute<TalvoTorWebModelsInitiateTransactionResult, IO.Swagger.Api.ICreditApi>(
                new CreditReturnInitiateRequest(model));
        }


        public Task<TalvoTorWebModelsWmTransactionCreditReturnDetailsModel> GetDetails(Guid operationId)
        {
            return _user.Execute<TalvoTorWebModelsWmTransactionCreditReturnDetailsModel, IO.Swagger.Api.ICreditApi>(
                new CreditReturnGetDetailsRequest(operationId));
        }


        public async Task<TalvoTorWebModelsCreateResult> Complete(Guid operationId)
        {
            // If this request throws, none of the steps below run, and times and caches stay
            // untouched. ConfigureAwait(false) means the rest does not resume on the caller's
            // context.
            var res = await _user.Execute<TalvoTorWebModelsCreateResult, IO.Swagger.Api.ICreditApi>(
                new CreditReturnCompleteRequest(operationId)).ConfigureAwait(false);

            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Purses);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);

            // Only WM purses are invalidated here; pseudo purses are left as they are.
            _user.Purses.WmPurses.InvalidateCache();
            _user.Transactions.InvalidateCache();

            return res;
        }
    }
}
