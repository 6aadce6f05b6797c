/*
 * Starts a top-up from card for a purse and system with an initiate model, returning the API's
 * result model.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TopupFromCard
{
    public class InitiateRequest : ApiRequestContext<TalvoTorWebModelsTopupFromCardTopupFromCardResultModel, ITopupFromCardApi>
    {
        public InitiateRequest(string purse, int systemId, TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel model)
        {
            Purse = purse;
            Model = model;
            SystemId = systemId;
        }

        public override Task<TalvoTorWebModelsTopupFromCardTopupFromCardResultModel> Execute(ITopupFromCardApi api)
        {
            // Arguments go model, purse, system, unlike the constructor's purse, system, model
            // order.
            return api.TopupFromCardInitiateAsync(Model, Purse, SystemId);
        }

        public TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel Model { get; set; }
        public string Purse { get; set; }
        /// <summary>
        /// Nullable, but the constructor sets it from an int.
        /// </summary>
        public int? SystemId { get; set; }
    }
}
