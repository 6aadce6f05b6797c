// Stands in for the back end's signal server (the real-time channel the app opens with
// SocketIOClient): a Socket.IO endpoint at /socket.io/ on the stand-in's own address, Engine.IO 4
// over WebSocket only. A client names itself with the signal token the API gave it (?token=); an
// event it emits for {"wmid": X} reaches X's connections as the same event for {"wmid": sender}.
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
			string wmid;
			lock (store)
				wmid = store.SignalTokens.TryGetValue(ctx.Request.Query["token"].ToString(), out var w) ? w : null;
			if (wmid == null || !ctx.WebSockets.IsWebSocketRequest)
			{
				ctx.Response.StatusCode = wmid == null ? 401 : 400;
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
						await Relay(me, JArray.Parse(packet.Substring(2)));
				}
			}
			catch (WebSocketException) { }
			finally
			{
				lock (Clients)
					Clients.Remove(me);
			}
		}

		/// <summary>An event ["name", data] with data an object or its JSON text.</summary>
		static Task Relay(Client from, JArray e)
		{
			var data = e.Count > 1 ? e[1].Type == JTokenType.String ? JObject.Parse((string)e[1]) : e[1] as JObject : null;
			var to = (string)data?["wmid"];
			var packet = "42" + new JArray((string)e[0], new JObject { ["wmid"] = from.Wmid }).ToString(Formatting.None);
			List<Client> targets;
			lock (Clients)
				targets = Clients.Where(c => c.Wmid == to).ToList();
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
