/*
 * Starts a WmToPhone transfer from an initiate model and returns the WmToPhone-specific initiate
 * result. It is not marked retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmToPhone
{
    public class WmToPhoneInitiateRequest
        : ApiRequestContext<TalvoTorWebModelsInitiateWmToPhoneResult, IWmToPhoneApi>
    {
        public TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel Model { get; set; }

        public WmToPhoneInitiateRequest(TalvoTorWebModelsWmToPhoneWmToPhoneInitiateModel model)
        {
            Model = model;
        }

        /// <summary>
        /// Model is the only argument and is forwarded unchanged.
        /// </summary>
        public override Task<TalvoTorWebModelsInitiateWmToPhoneResult> Execute(IWmToPhoneApi api) =>
            api.WmToPhoneInitiateAsync(Model);
    }
}
