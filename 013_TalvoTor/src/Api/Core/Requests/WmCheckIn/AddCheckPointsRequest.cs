/*
 * Sends a check-points model to WmCheckInAddCheckPointsAsync and returns no result value. It still
 * carries IRetriableRequest, and the model is passed through as given.
 */
using IO.Swagger.Api;
using System.Threading.Tasks;
using IO.Swagger.Model;

namespace Api.Core.Requests.WmCheckIn
{
    public class AddCheckPointsRequest : ApiRequestContext<IWmCheckInApi>, IRetriableRequest
    {
        public TalvoTorWebModelsWmCheckInAddCheckPointsModel Model { get; set; }

        public AddCheckPointsRequest(TalvoTorWebModelsWmCheckInAddCheckPointsModel m)
        {
            Model = m;
        }

        public override Task ExecuteImpl(IWmCheckInApi api)
        {
            return api.WmCheckInAddCheckPointsAsync(Model);
        }
    }
}
