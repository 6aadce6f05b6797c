/*
 * Asks the withdraw-to-card API for card withdrawal methods for a purse and system, reusing the
 * top-up methods request and result models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WithdrawToCard
{
    public class GetWithdrawToCardMethodsRequest : ApiRequestContext<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>, IWithdrawToCardApi>
    {
        public GetWithdrawToCardMethodsRequest(string purse, int systemId,
            TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model)
        {
            Purse = purse;
            Model = model;
            SystemId = systemId;
        }

        public override Task<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> Execute(IWithdrawToCardApi api)
        {
            // The API takes model, purse, system, not the constructor's order.
            return api.WithdrawToCardGetCardWithdrawMethodsAsync(Model, Purse, SystemId);
        }

        public TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel Model { get; set; }
        public string Purse { get; set; }
        /// <summary>
        /// Nullable, though the constructor always sets it from an int.
        /// </summary>
        public int? SystemId { get; set; }
    }
}
