/*
 * Two video requests over IWmVideoApi. CreateRoomRequest builds a room model for a WMID and
 * returns only the new room's id. GetRoomStatesRequest fetches details for a list of room Guids.
 * Neither request is marked retriable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Portable.Extensions;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.WmVideo
{
    public class CreateRoomRequest : ApiRequestContext<string, IWmVideoApi>
    {
        public TalvoTorWebModelsWmVideoCreateRoomModel Model { get; set; }

        public CreateRoomRequest(string wmid, bool audioonly = false)
        {
            // The second model argument is always false, and AudioOnly comes from the optional
            // parameter, which defaults to false.
            Model = new TalvoTorWebModelsWmVideoCreateRoomModel(wmid, false) { AudioOnly = audioonly };
        }

        public override async Task<string> Execute(IWmVideoApi api)
        {
            // Only RoomId is kept from the result. ConfigureAwait(false) lets the continuation run
            // without the captured context.
            return (await api.WmVideoCreateRoomAsync(Model).ConfigureAwait(false)).RoomId;
        }
    }

    public class GetRoomStatesRequest : ApiRequestContext<List<TalvoTorWebModelsWmVideoRoomDetailsModel>, IWmVideoApi>
    {
        public List<Guid> Ids { get; set; }

        public GetRoomStatesRequest(List<Guid> ids)
        {
            Ids = ids;
        }

        public override Task<List<TalvoTorWebModelsWmVideoRoomDetailsModel>> Execute(IWmVideoApi api)
        {
            // Ids is passed as given, with no check for null or an empty list.
            return api.WmVideoGetRoomStates(Ids);
        }
    }
}
