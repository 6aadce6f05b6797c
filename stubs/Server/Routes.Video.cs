// Stands in for the back end's video-call routes (IWmVideoApi): a call to a known WMID opens a room
// in the calling state (the push to the called side written to the log); the called side accepts
// or rejects it (Routes.cs), and the rooms' states are read by their ids.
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
				var m = c.Body<TalvoTorWebModelsWmVideoCreateRoomModel>();
				var called = Known(c, m.Wmid);
				var id = System.Guid.NewGuid().ToString().ToUpperInvariant();
				c.Store.Rooms[id] = "calling";
				// The call's push to the called side, as the data the device takes (no push goes out).
				System.Console.WriteLine($"Push to {called.Wmid}: {{\"user\":\"{called.Wmid}\",\"title\":\"{c.User.Nick}\",\"text\":\"Call\",\"jsonData\":{{\"type\":618,\"data\":{{\"roomid\":\"{id}\",\"caller\":\"{c.User.Wmid}\",\"callerNick\":\"{c.User.Nick}\",\"novideo\":\"{(m.AudioOnly ? "true" : "false")}\",\"date\":\"{System.DateTimeOffset.UtcNow.ToUnixTimeSeconds()}\"}}}}}}");
				return new TalvoTorWebModelsWmVideoCreateRoomResult(id);
			});
			Get("/wmVideo/room", c => Enumerable.Range(0, int.MaxValue).Select(i => c.Guid($"ids[{i}]")).TakeWhile(id => id != System.Guid.Empty)
				.Where(id => c.Store.Rooms.ContainsKey(id.ToString().ToUpperInvariant()))
				.Select(id => new TalvoTorWebModelsWmVideoRoomDetailsModel(id, null, c.Store.Rooms[id.ToString().ToUpperInvariant()])).ToList());
		}
	}
}
