/*
 * Starts a WmMerchant payment from an initiate model plus an optional scanned URL, and returns the
 * initiate-transaction result.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmMerchant
{
    public class InitiateRequest
        : ApiRequestContext<TalvoTorWebModelsInitiateTransactionResult, IWmMerchantApi>
    {
        public TalvoTorWebModelsWmMerchantInitiateModel Model { get; set; }
        /// <summary>
        /// Not set by the constructor, so it is null unless assigned before execution.
        /// </summary>
        public string ScannedUrl { get; set; }

        public InitiateRequest(TalvoTorWebModelsWmMerchantInitiateModel model)
        {
            Model = model;
        }

        /// <summary>
        /// Model goes first, followed by ScannedUrl.
        /// </summary>
        public override Task<TalvoTorWebModelsInitiateTransactionResult> Execute(
            IWmMerchantApi api) =>
            api.WmMerchantInitiateAsync(Model, ScannedUrl);
    }
}
