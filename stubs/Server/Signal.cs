// Stands in for the back end's signal server (the real-time channel the app opens with
// SocketIOClient): a Socket.IO endpoint at /socket.io/ on the stand-in's own address, Engine.IO 4
// over WebSocket only. A client names itself with the signal token the API gave it (?token=); an
// event it emits for {"wmid": X} reaches X's connections as the same event for {"wmid": sender}.
// A client without token is a video call's (EasyRTC signalling): it joins a room by name with
// easyrtcAuth and is answered its own id and the room's members; the others hear of its coming
// and going (roomData), and its easyrtcCmd/easyrtcMsg messages (offers, answers, candidates,
// messages) reach the member they target with the sender's id. A member leaving an accepted
// call's room ends the call: the room is finished.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TelleTix.ServerStandIn
{
	public static class Signal
	{
		const int PingInterval = 25000;

		class Client
		{
			public string Wmid;
			public WebSocket Socket;
			public string EasyrtcId, UserName, Room;
			readonly SemaphoreSlim _sending = new SemaphoreSlim(1, 1);

			public async Task Send(string packet)
			{
				await _sending.WaitAsync();
				try
				{
					if (Socket.State == WebSocketState.Open)
						await Socket.SendAsync(Encoding.UTF8.GetBytes(packet), WebSocketMessageType.Text, true, CancellationToken.None);
				}
				catch (WebSocketException) { }
				finally { _sending.Release(); }
			}
		}

		static readonly List<Client> Clients = new List<Client>();

		public static async Task Serve(HttpContext ctx, Store store)
		{
			string wmid = null, token = ctx.Request.Query["token"].ToString();
			if (token.Length > 0)
				lock (store)
					wmid = store.SignalTokens.TryGetValue(token, out var w) ? w : null;
			if (token.Length > 0 && wmid == null || !ctx.WebSockets.IsWebSocketRequest)
			{
				ctx.Response.StatusCode = wmid == null && token.Length > 0 ? 401 : 400;
				return;
			}
			var me = new Client { Wmid = wmid, Socket = await ctx.WebSockets.AcceptWebSocketAsync() };
			var sid = Guid.NewGuid().ToString("N");
			await me.Send("0" + new JObject { ["sid"] = sid, ["upgrades"] = new JArray(), ["pingInterval"] = PingInterval, ["pingTimeout"] = 20000 }.ToString(Formatting.None));
			lock (Clients)
				Clients.Add(me);
			_ = Task.Run(async () =>
			{
				while (me.Socket.State == WebSocketState.Open)
				{
					await Task.Delay(PingInterval);
					await me.Send("2");
				}
			});
			try
			{
				for (string packet; (packet = await Receive(me.Socket)) != null;)
				{
					if (packet.StartsWith("40"))
						await me.Send("40" + new JObject { ["sid"] = sid }.ToString(Formatting.None));
					else if (packet == "2")
						await me.Send("3");
					else if (packet.StartsWith("42"))
					{
						// An event ["name", data], after the id of the acknowledgement it asks for, if any.
						var ack = new string(packet.Skip(2).TakeWhile(char.IsDigit).ToArray());
						var e = JArray.Parse(packet.Substring(2 + ack.Length));
						await (me.Wmid != null ? Relay(me, e) : Room(me, e, ack));
					}
				}
			}
			catch (WebSocketException) { }
			finally
			{
				lock (Clients)
					Clients.Remove(me);
				if (me.Room != null)
				{
					Console.WriteLine($"Video room {me.Room}: {me.UserName} left");
					// A member leaving an answered call ends it (hung up, or gone): its room is finished.
					lock (store)
						if (store.Rooms.TryGetValue(me.Room, out var state) && state == "accepted")
							store.Rooms[me.Room] = "finished";
					await InRoom(me, "easyrtcCmd", RoomData(me.Room, "clientListDelta", new JObject { ["removeClient"] = new JObject { [me.EasyrtcId] = new JObject { ["easyrtcid"] = me.EasyrtcId } } }));
				}
			}
		}

		static JObject RoomData(string room, string list, JObject clients) => new JObject
		{
			["msgType"] = "roomData",
			["msgData"] = new JObject { ["roomData"] = new JObject { [room] = new JObject { ["roomName"] = room, [list] = clients } } },
		};

		static Task Emit(Client to, string name, JObject data) => to.Send("42" + new JArray(name, data).ToString(Formatting.None));

		/// <summary>Sends the event to the other members of the client's room.</summary>
		static Task InRoom(Client me, string name, JObject data)
		{
			List<Client> others;
			lock (Clients)
				others = Clients.Where(c => c != me && c.Room == me.Room).ToList();
			return Task.WhenAll(others.Select(c => Emit(c, name, data)));
		}

		/// <summary>A video call's signalling event: a room joined, or a message for one of its members.</summary>
		static async Task Room(Client me, JArray e, string ack)
		{
			var name = (string)e[0];
			var data = e.Count > 1 ? e[1] as JObject : null;
			JObject answer = new JObject { ["msgType"] = "ack", ["msgData"] = new JObject() };
			if (name == "easyrtcAuth" && data?["msgData"]?["roomJoin"] is JObject join && join.Properties().FirstOrDefault() is JProperty room)
			{
				me.EasyrtcId = Guid.NewGuid().ToString("N");
				me.UserName = (string)data["msgData"]["username"];
				var member = new JObject { [me.EasyrtcId] = new JObject { ["easyrtcid"] = me.EasyrtcId, ["username"] = me.UserName } };
				// One join at a time: of two members joining together, only the later is answered the
				// other (and offers), the earlier hears of the later's coming.
				var list = new JObject();
				lock (Clients)
				{
					me.Room = room.Name;
					foreach (var c in Clients.Where(c => c.Room == me.Room))
						list[c.EasyrtcId] = new JObject { ["easyrtcid"] = c.EasyrtcId, ["username"] = c.UserName };
				}
				Console.WriteLine($"Video room {me.Room}: {me.UserName} joined");
				await InRoom(me, "easyrtcCmd", RoomData(me.Room, "clientListDelta", new JObject { ["updateClient"] = member }));
				answer = RoomData(me.Room, "clientList", list);
				answer["msgType"] = "token";
				answer["msgData"]["easyrtcid"] = me.EasyrtcId;
				answer["msgData"]["serverTime"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
				answer["msgData"]["iceConfig"] = new JObject { ["iceServers"] = new JArray() };
			}
			else if (me.Room != null && data != null && (name == "easyrtcCmd" || name == "easyrtcMsg"))
			{
				var to = (string)data["targetEasyrtcid"];
				data["senderEasyrtcid"] = me.EasyrtcId;
				List<Client> targets;
				lock (Clients)
					targets = Clients.Where(c => c.Room == me.Room && c.EasyrtcId == to).ToList();
				await Task.WhenAll(targets.Select(c => Emit(c, name, data)));
			}
			else if (me.Room != null && data != null && name == "setVideoDisabled")
				await InRoom(me, name, data);
			if (ack.Length > 0)
				await me.Send("43" + ack + new JArray(answer).ToString(Formatting.None));
		}

		/// <summary>An event ["name", data] with data an object or its JSON text.</summary>
		static Task Relay(Client from, JArray e)
		{
			var data = e.Count > 1 ? e[1].Type == JTokenType.String ? JObject.Parse((string)e[1]) : e[1] as JObject : null;
			var to = (string)data?["wmid"];
			var packet = "42" + new JArray((string)e[0], new JObject { ["wmid"] = from.Wmid }).ToString(Formatting.None);
			List<Client> targets;
			lock (Clients)
				targets = Clients.Where(c => to != null && c.Wmid == to).ToList();
			return Task.WhenAll(targets.Select(c => c.Send(packet)));
		}

		/// <summary>The next text message, or null once the socket closes.</summary>
		static async Task<string> Receive(WebSocket socket)
		{
			var buffer = new byte[4096];
			var text = new System.IO.MemoryStream();
			while (true)
			{
				var r = await socket.ReceiveAsync(buffer, CancellationToken.None);
				if (r.MessageType == WebSocketMessageType.Close)
					return null;
				text.Write(buffer, 0, r.Count);
				if (r.EndOfMessage)
					return Encoding.UTF8.GetString(text.ToArray());
			}
		}
	}
}
