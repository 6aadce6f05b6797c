/*
 * Fetches WmMerchant payment details for an operation Guid held by the OperationIdApiRequest base.
 * The request is marked IRetriableRequest.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmMerchant
{
    public class GetDetailsRequest
        : OperationIdApiRequest<TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel, IWmMerchantApi>, IRetriableRequest
    {
        public GetDetailsRequest(Guid operationId) : base(operationId) { }

        /// <summary>
        /// OperationId comes from the base class.
        /// </summary>
        public override Task<TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel>
            Execute(IWmMerchantApi api) =>
            api.WmMerchantGetPaymentDetailsAsync(OperationId);
    }
}
