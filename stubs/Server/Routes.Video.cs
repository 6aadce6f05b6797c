// Stands in for the back end's video-call routes (IWmVideoApi): a call to a known WMID opens a room
// in the calling state, carried as a call invitation in both sides' chat (its subject names the
// room); the pushes to the called side (the chat message's, flagged as a call, then the call's)
// are written to the log; the called side accepts or rejects it,
// the caller rejects it by hanging up before it is answered, and the other side's call-state push
// (refused, cancelled) is written to the log; an accepted call is finished once a side leaves its
// room (Signal.cs); the rooms' states are read by their ids.
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		const string VideoInviteSubject = "quaritro:videochat-invite?url=https://video.example/?id=";

		/// <summary>A room's id as the rooms are kept (upper case, with hyphens), however the app writes it.</summary>
		static string RoomKey(string id) => System.Guid.TryParse(id, out var g) ? g.ToString().ToUpperInvariant() : id.ToUpperInvariant();

		/// <summary>A push to this user, kept and written to the log as the data the device takes (no push goes out).</summary>
		static void LogPush(Call c, string wmid, string title, string text, string jsonData)
		{
			c.Store.Pushes.Add((wmid, jsonData));
			System.Console.WriteLine($"Push to {wmid}: {{\"user\":\"{wmid}\",\"title\":\"{title}\",\"text\":\"{text}\",\"jsonData\":{jsonData}}}");
		}

		static partial void Video()
		{
			Post("/wmVideo", c =>
			{
				var m = c.Body<TalvoTorWebModelsWmVideoCreateRoomModel>();
				var called = Known(c, m.Wmid);
				var id = System.Guid.NewGuid().ToString().ToUpperInvariant();
				c.Store.Rooms[id] = "calling";
				c.Store.RoomSides[id] = (c.User.Wmid, called.Wmid);
				var msg = Send(c, called.Wmid, m.AudioOnly ? "Audio call" : "Video call", VideoInviteSubject + System.Guid.Parse(id).ToString("N"));
				LogPush(c, called.Wmid, c.User.Nick, msg.Text, $"{{\"type\":609,\"data\":{{\"Sender\":\"{c.User.Wmid}\",\"SenderNick\":\"{c.User.Nick}\",\"Id\":{msg.Id},\"IsVideoCall\":true,\"videoRoomId\":\"{id}\"}}}}");
				LogPush(c, called.Wmid, c.User.Nick, "Call", $"{{\"type\":618,\"data\":{{\"roomid\":\"{id}\",\"caller\":\"{c.User.Wmid}\",\"callerNick\":\"{c.User.Nick}\",\"novideo\":\"{(m.AudioOnly ? "true" : "false")}\",\"date\":\"{System.DateTimeOffset.UtcNow.ToUnixTimeSeconds()}\"}}}}");
				return new TalvoTorWebModelsWmVideoCreateRoomResult(id);
			});
			Get("/wmVideo/room", c => Enumerable.Range(0, int.MaxValue).Select(i => c.Guid($"ids[{i}]")).TakeWhile(id => id != System.Guid.Empty)
				.Where(id => c.Store.Rooms.ContainsKey(id.ToString().ToUpperInvariant()))
				.Select(id => new TalvoTorWebModelsWmVideoRoomDetailsModel(id, null, c.Store.Rooms[id.ToString().ToUpperInvariant()])).ToList());
			Put("/wmVideo/{id}", c =>
			{
				var id = RoomKey(c["id"]);
				c.Store.Rooms[id] = "accepted";
				System.Console.WriteLine($"Video room {id}: accepted by {c.User.Wmid}");
				return null;
			});
			Delete("/wmVideo/{id}", c =>
			{
				var id = RoomKey(c["id"]);
				var calling = c.Store.Rooms.TryGetValue(id, out var state) && state == "calling";
				c.Store.Rooms[id] = "rejected";
				System.Console.WriteLine($"Video room {id}: rejected by {c.User.Wmid}");
				// The other side's call ends: the caller hears of the refusal, the called side of the cancel.
				if (calling && c.Store.RoomSides.TryGetValue(id, out var sides))
				{
					if (c.User.Wmid == sides.Called)
						LogPush(c, sides.Caller, c.User.Nick, "Call refused", $"{{\"type\":619,\"data\":{{\"roomid\":\"{id}\",\"date\":\"{System.DateTimeOffset.UtcNow.ToUnixTimeSeconds()}\"}}}}");
					else
						LogPush(c, sides.Called, c.User.Nick, "Call cancelled", $"{{\"type\":401,\"data\":{{\"roomid\":\"{id}\"}}}}");
				}
				return null;
			});
		}
	}
}
