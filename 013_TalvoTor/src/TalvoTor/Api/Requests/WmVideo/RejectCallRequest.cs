/*
 * Rejects a WmVideo call in the given room. It returns no result.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;

namespace TalvoTor.Api.Requests.WmVideo
{
    public class RejectCallRequest : ApiRequestContext<IWmVideoApi>
    {
        public string RoomId { get; set; }

        public RejectCallRequest(string roomId) { RoomId = roomId;}
    
        /// <summary>
        /// Calls the WithHttpInfo variant, and ExecuteImpl exposes it only as a plain Task.
        /// </summary>
        public override Task ExecuteImpl(IWmVideoApi api) =>
            api.WmVideoRejectCallAsyncWithHttpInfo(RoomId);
    }
}
