/*
 * Performs a payoff through the paymer payoff API: Initiate with a model, then GetDetails and
 * Complete with the returned operation id. Complete returns no result. Once the server call is
 * done, it stamps purse and transaction update times and invalidates WM purses and transactions,
 * but not pseudo purses.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests.PaymerPayoff;
using App.Core.Model;
using IO.Swagger.Model;

namespace TelleTix.Core.Model
{
    public class PaymerPayoffActionSource
    {
        private readonly QuaritroUserModel _user;


        public PaymerPayoffActionSource(QuaritroUserModel user)
        {
            _user = user;
        }


        public Task<TalvoTorWebModelsInitiateTransactionResult> Initiate(TalvoTorWebModelsPaymerPayoffInitiateModel model)
        {
            return _user.Execute<TalvoTorWebModelsInitiateTransactionResult, IO.Swagger.Api.IPaymerPayoffApi>(
                new PaymerPayoffInitiateRequest(model));
        }


        public Task<TalvoTorWebModelsPaymerPayoffDetailsModel> GetDetails(Guid operationId)
        {
            return _user.Execute<TalvoTorWebModelsPaymerPayoffDetailsModel, IO.Swagger.Api.IPaymerPayoffApi>(
                new PaymerPayoffGetDetailsRequest(operationId));
        }


        public async Task Complete(Guid operationId)
        {
            // The result-less Execute overload is used, so a failure can only surface as an
            // exception, and that exception skips the updates below.
            await _user.Execute<IO.Swagger.Api.IPaymerPayoffApi>(
                new PaymerPayoffCompleteRequest(operationId)).ConfigureAwait(false);

            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Purses);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);

            _user.Purses.WmPurses.InvalidateCache();
            _user.Transactions.InvalidateCache();
        }
    }
}
