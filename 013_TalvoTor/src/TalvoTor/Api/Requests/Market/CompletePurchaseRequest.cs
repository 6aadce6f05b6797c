/*
 * Finishes a market purchase by sending the operation id stored in the OperationIdApiRequest base
 * to IMarketApi.MarketCompleteAsync and returning the purchase result.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Market
{
    #region Operation 'MarketComplete'

    public class CompletePurchaseRequest : OperationIdApiRequest<TalvoTorWebModelsMarketMarketPurchaseResult, IMarketApi>
    {
        /// <summary>
        /// The base class keeps the id; this class adds no state of its own.
        /// </summary>
        public CompletePurchaseRequest(Guid operationId) : base(operationId)
        {
        }

        public override Task<TalvoTorWebModelsMarketMarketPurchaseResult> Execute(IMarketApi api)
        {
            return api.MarketCompleteAsync(OperationId);
        }
    }

    #endregion
}
