/*
 * Accepts a WmVideo call in the given room. It returns no result.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;

namespace TalvoTor.Api.Requests.WmVideo
{
    public class AcceptCallRequest : ApiRequestContext<IWmVideoApi>
    {
        public string RoomId { get; set; }

        public AcceptCallRequest(string roomId) { RoomId = roomId;}

        /// <summary>
        /// Only RoomId is sent.
        /// </summary>
        public override Task ExecuteImpl(IWmVideoApi api) =>
            api.WmVideoAcceptCallAsync(RoomId);
    }
}
