using System.Net;
using System.Net.Http;
using SocketIOClient.Transport;

namespace TelleTix.Core.Push.SocketIo
{
	/// <summary>
	/// Creates Socket.IO transport pieces: a web socket using a cookie container and HTTP handler
	/// and clients. It also reports WebSocket support.
	/// </summary>
	public interface IClientWebSocketFactory
	{
		IClientWebSocket Create(CookieContainer cookie);

		HttpClientHandler CreateHttpClient();

		HttpClient CreateSocketHttpClient();

		bool SupportsWs();
	}
}
