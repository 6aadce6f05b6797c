/*
 * Rejects a video call in the given room. Unlike the debt requests it has no typed result, so it
 * returns the task with HTTP info.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;

namespace Api.Core.Requests.WmVideo
{
    public class RejectCallRequest : ApiRequestContext<IWmVideoApi>
    {
        public string RoomId { get; set; }

        public RejectCallRequest(string roomId)
        {
            RoomId = roomId;
        }

        public override Task ExecuteImpl(IWmVideoApi api)
        {
            return api.WmVideoRejectCallAsyncWithHttpInfo(RoomId);
        }
    }
}
