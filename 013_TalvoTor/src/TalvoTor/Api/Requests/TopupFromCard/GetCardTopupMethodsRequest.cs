/*
 * Asks the top-up-from-card API for the card top-up methods that match a purse, a system and a
 * request model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TopupFromCard
{
    public class GetCardTopupMethodsRequest : ApiRequestContext<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>, ITopupFromCardApi>
    {
        public GetCardTopupMethodsRequest(string purse, int systemId,
            TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model)
        {
            Purse = purse;
            Model = model;
            SystemId = systemId;
        }

        public override Task<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> Execute(ITopupFromCardApi api)
        {
            // The API takes the model first and then purse and system, an order different from the
            // constructor's.
            return api.TopupFromCardGetCardTopupMethodsAsync(Model, Purse, SystemId);
        }

        public TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel Model { get; set; }
        public string Purse { get; set; }
        /// <summary>
        /// Nullable, but the constructor sets a value; null arises only through the setter.
        /// </summary>
        public int? SystemId { get; set; }
    }
}
