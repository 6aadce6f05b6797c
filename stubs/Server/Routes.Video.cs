// Stands in for the back end's video-call routes (IWmVideoApi): a call to a known WMID opens a room
// in the calling state; the called side accepts or rejects it (Routes.cs), and the rooms' states
// are read by their ids.
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Video()
		{
			Post("/wmVideo", c =>
			{
				Known(c, c.Body<TalvoTorWebModelsWmVideoCreateRoomModel>().Wmid);
				var id = System.Guid.NewGuid();
				c.Store.Rooms[id.ToString().ToUpperInvariant()] = "calling";
				return new TalvoTorWebModelsWmVideoCreateRoomResult(id.ToString());
			});
			Get("/wmVideo/room", c => Enumerable.Range(0, int.MaxValue).Select(i => c.Guid($"ids[{i}]")).TakeWhile(id => id != System.Guid.Empty)
				.Where(id => c.Store.Rooms.ContainsKey(id.ToString().ToUpperInvariant()))
				.Select(id => new TalvoTorWebModelsWmVideoRoomDetailsModel(id, null, c.Store.Rooms[id.ToString().ToUpperInvariant()])).ToList());
		}
	}
}
