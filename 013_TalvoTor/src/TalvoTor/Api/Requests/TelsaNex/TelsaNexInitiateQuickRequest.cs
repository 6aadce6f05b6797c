/*
 * Starts a quick TelsaNex transaction from a model and a Src value, and returns the
 * initiate-transaction result. It is not marked retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class TelsaNexInitiateQuickRequest
        : ApiRequestContext<TalvoTorWebModelsInitiateTransactionResult, ITelsaNexApi>
    {
        public TalvoTorWebModelsTelsaNexInitiateQuickModel Model { get; set; }
        public int Src { get; set; }

        public TelsaNexInitiateQuickRequest(
            int src, TalvoTorWebModelsTelsaNexInitiateQuickModel model)
        {
            Src = src;
            Model = model;
        }

        /// <summary>
        /// The call takes Model before Src, which is the reverse of the constructor's order.
        /// </summary>
        public override Task<TalvoTorWebModelsInitiateTransactionResult>
            Execute(ITelsaNexApi api) =>
            api.TelsaNexInitiateQuickAsync(Model, Src);
    }
}
