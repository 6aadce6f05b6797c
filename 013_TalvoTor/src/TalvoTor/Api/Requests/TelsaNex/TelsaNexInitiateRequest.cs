/*
 * Starts a TelsaNex transaction from an initiate model and a Src value, and returns the
 * initiate-transaction result. It is not marked retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class TelsaNexInitiateRequest
        : ApiRequestContext<TalvoTorWebModelsInitiateTransactionResult, ITelsaNexApi>
    {
        public TalvoTorWebModelsTelsaNexInitiateModel Model { get; set; }
        public int Src { get; set; }

        public TelsaNexInitiateRequest(
            int src,
            TalvoTorWebModelsTelsaNexInitiateModel model)
        {
            Src = src;
            Model = model;
        }

        /// <summary>
        /// The API is called with Model first and Src second, the reverse of the constructor's
        /// order.
        /// </summary>
        public override Task<TalvoTorWebModelsInitiateTransactionResult> Execute(
            ITelsaNexApi api) =>
            api.TelsaNexInitiateAsync(Model, Src);
    }
}
