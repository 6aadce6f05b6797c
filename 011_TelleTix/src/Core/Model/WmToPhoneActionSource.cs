/*
 * Sends money from a WM purse to a phone through the phone transfer API. Initiate returns a
 * phone-specific result rather than the generic transaction result. GetDetails and Complete then
 * take the operation id. Complete stamps purse and transaction update times and invalidates WM
 * purses and transactions only after the server call succeeds. GetLimits is a standalone query
 * with no parameters.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using TalvoTor.Api.Requests.WmToPhone;
using App.Core.Model;
using IO.Swagger.Model;

namespace TelleTix.Core.Model
{
    public class WmToPhoneActionSource
    {
        private readonly QuaritroUserModel _user;


        public WmToPhoneActionSource(QuaritroUserModel user)
        {
            _user = user;
        }


        /// <summary>
        /// The result type is InitiateWmToPhoneResult, unlike the other action sources, which
        /// return the generic InitiateTransactionResult.
        /// </summary>
        public Task<TalvoTorWebModelsInitiateWmToPhoneResult> Initiate(TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel model)
        {
            return _user.Execute<TalvoTorWebModelsInitiateWmToPhoneResult, IO.Swagger.Api.IWmToPhoneApi>(
                new WmToPhoneInitiateRequest(model));
        }


        public Task<TalvoTorWebModelsWmToPhoneTransDetailsModel> GetDetails(Guid operationId)
        {
            return _user.Execute<TalvoTorWebModelsWmToPhoneTransDetailsModel, IO.Swagger.Api.IWmToPhoneApi>(
                new WmToPhoneGetDetailsRequest(operationId));
        }


        public async Task<TalvoTorWebModelsCreateResult> Complete(Guid operationId)
        {
            // A throw here leaves both update times and both caches untouched.
            var res = await _user.Execute<TalvoTorWebModelsCreateResult, IO.Swagger.Api.IWmToPhoneApi>(
                new WmToPhoneCompleteRequest(operationId)).ConfigureAwait(false);

            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Purses);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);

            _user.Purses.WmPurses.InvalidateCache();
            _user.Transactions.InvalidateCache();

            return res;
        }


        /// <summary>
        /// Takes no arguments, so the limits are those the API returns for the current user.
        /// </summary>
        public Task<List<TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel>> GetLimits()
        {
            return _user.Execute<List<TalvoTorWebModelsWmToPhoneWmToPhoneLimitModel>, IO.Swagger.Api.IWmToPhoneApi>(
                new GetLimitsRequest());
        }
    }
}
