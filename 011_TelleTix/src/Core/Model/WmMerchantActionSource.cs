/*
 * Handles merchant payments through the merchant API. GetMerchantPaymentDetails looks up a payment
 * by sid and gid, and CancelPayment drops it by sid. Initiate, GetDetails and Complete run the
 * payment itself, keyed by the operation id. Every call except GetDetails and Complete also sends
 * the scanned URL on its request. Only Complete changes local state: after success it stamps
 * purse, incoming invoice and transaction times, and invalidates WM and pseudo purses,
 * transactions and incoming invoices.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using TalvoTor.Api.Requests.WmMerchant;
using App.Core.Model;
using IO.Swagger.Model;

namespace TelleTix.Core.Model
{
    public class WmMerchantActionSource
    {
        private readonly QuaritroUserModel _user;


        public WmMerchantActionSource(QuaritroUserModel user)
        {
            _user = user;
        }


        /// <summary>
        /// The scanned URL is set as a request property beside the model, not inside it.
        /// </summary>
        public Task<TalvoTorWebModelsInitiateTransactionResult> Initiate(TalvoTorWebModelsWmMerchantInitiateModel model, string scannedUrl)
        {
            return _user.Execute<TalvoTorWebModelsInitiateTransactionResult, IO.Swagger.Api.IWmMerchantApi>(
                new InitiateRequest(model)
                {
                    ScannedUrl = scannedUrl
                });
        }


        public Task<TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel> GetDetails(Guid operationId)
        {
            return _user.Execute<TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel, IO.Swagger.Api.IWmMerchantApi>(
                new GetDetailsRequest(operationId));
        }


        /// <summary>
        /// sid, gid and scannedUrl are copied into the request as given; nothing here checks them
        /// for null or empty.
        /// </summary>
        public Task<TalvoTorWebModelsWmMerchantPaymentDetailsModel> GetMerchantPaymentDetails(string sid, string gid, string scannedUrl)
        {
            return _user.Execute<TalvoTorWebModelsWmMerchantPaymentDetailsModel, IO.Swagger.Api.IWmMerchantApi>(
                new GetMerchantPaymentDetailsRequest
                {
                    Sid = sid,
                    Gid = gid,
                    ScannedUrl = scannedUrl
                });
        }

        /// <summary>
        /// Cancelling uses the sid instead of an operation id, and it updates no time stamp or
        /// cache.
        /// </summary>
        public Task CancelPayment(string sid, string scannedUrl)
        {
            return _user.Execute<IO.Swagger.Api.IWmMerchantApi>(
                new CancelPaymentRequest(sid)
                {
                    ScannedUrl = scannedUrl
                });
        }


        public async Task<TalvoTorWebModelsCreateResult> Complete(Guid operationId)
        {
            var res = await _user.Execute<TalvoTorWebModelsCreateResult, IO.Swagger.Api.IWmMerchantApi>(
                new CompleteRequest(operationId)).ConfigureAwait(false);

            // Three update times are stamped here, while four caches are invalidated below; pseudo
            // purses get no time stamp of their own.
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Purses);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.IncomingInvoices);
            UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.Transactions);

            _user.Purses.WmPurses.InvalidateCache();
            _user.Purses.PseudoPurses.InvalidateCache();
            _user.Transactions.InvalidateCache();
            _user.IncomingInvoices.InvalidateCache();

            return res;
        }
    }
}
