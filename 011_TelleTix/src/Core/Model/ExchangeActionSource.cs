/*
 * Carries out a currency exchange through the exchange API: Initiate returns an operation result,
 * and GetDetails and Complete then take that operation id. GetExchangeRates is a separate lookup
 * for a currency pair. Complete gives nothing back to the caller. After the server call succeeds,
 * it stamps purse and transaction update times and invalidates WM purses, pseudo purses and
 * transactions.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using App.Core.Model;
using IO.Swagger.Model;
using TalvoTor.Api.Requests.Exchange;

namespace TelleTix.Core.Model
{
    public class ExchangeActionSource
    {
        private readonly QuaritroUserModel _user;


        public ExchangeActionSource(QuaritroUserModel user)
        {
            _user = user;
        }


        public Task<TalvoTorWebModelsInitiateTransactionResult> Initiate(TalvoTorWebModelsExchangeInitiateModel model)
        {
            return _user.Execute<TalvoTorWebModelsInitiateTransactionResult, IO.Swagger.Api.IExchangeApi>(
                new ExchangeInitiateRequest(model));
        }


        public Task<TalvoTorWebModelsExchangeDetailsModel> GetDetails(Guid operationId)
        {
            return _user.Execute<TalvoTorWebModelsExchangeDetailsModel, IO.Swagger.Api.IExchangeApi>(
                new ExchangeGetDetailsRequest(operationId));
        }


        public async Task Complete(Guid operationId)
        {
            // This Execute overload has no result type argument, which is why Complete returns a
            // bare Task.
            await _user.Execute<IO.Swagger.Api.IExchangeApi>(
                new ExchangeCompleteRequest(operationId)).ConfigureAwait(false);

            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Purses);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);

            _user.Purses.WmPurses.InvalidateCache();
            // Unlike a credit return, the exchange also invalidates pseudo purses.
            _user.Purses.PseudoPurses.InvalidateCache();
            _user.Transactions.InvalidateCache();
        }


        /// <summary>
        /// Each currency is a single char, passed unchanged into the rates request.
        /// </summary>
        public Task<TalvoTorWebModelsExchangeRates> GetExchangeRates(char from, char to)
        {
            return _user.Execute<TalvoTorWebModelsExchangeRates, IO.Swagger.Api.IExchangeApi>(
                new GetExchangeRatesRequest(from, to));
        }
    }
}
