/*
 * Initiates a top-up for the int ToolId with the given model and returns the create result.
 * IndxTopupInitiateAsync receives ToolId first and Model second, the reverse of the constructor's
 * parameter order.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Indx
{
    public class TopupInitiateRequest : ApiRequestContext<TalvoTorWebModelsCreateResult, IIndxApi>
    {
        public TopupInitiateRequest(int toolId, TalvoTorWebModelsIndxTopupModel model)
        {
            Model = model;
            ToolId = toolId;
        }

        public TalvoTorWebModelsIndxTopupModel Model { get; set; }
        public int ToolId { get; set; }

        public override System.Threading.Tasks.Task<TalvoTorWebModelsCreateResult> Execute(IIndxApi api)
        {
            return api.IndxTopupInitiateAsync(ToolId, Model);
        }
    }
}
