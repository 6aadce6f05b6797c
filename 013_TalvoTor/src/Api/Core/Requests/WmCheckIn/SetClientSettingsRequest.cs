/*
 * Sends a client-settings model to WmCheckInSetClientSettingsAsync and returns no result value.
 * Like AddCheckPointsRequest, it carries IRetriableRequest, and the model is passed through
 * unchanged.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmCheckIn
{
    public class SetClientSettingsRequest : ApiRequestContext<IWmCheckInApi>, IRetriableRequest
    {
        public TalvoTorWebModelsWmCheckInSetClientSettingsModel Model { get; set; }

        public SetClientSettingsRequest(TalvoTorWebModelsWmCheckInSetClientSettingsModel m)
        {
            Model = m;
        }

        public override Task ExecuteImpl(IWmCheckInApi api)
        {
            return api.WmCheckInSetClientSettingsAsync(Model);
        }
    }
}
