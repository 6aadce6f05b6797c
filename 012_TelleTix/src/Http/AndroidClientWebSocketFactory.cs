using System.Net;
using System.Net.Http;
using SocketIOClient.Transport.Engine;
using SocketIOClient.Transport.Http;
using SocketIOClient.Transport.WebSockets;
using TelleTix.Core.Push.SocketIo;

namespace TelleTix.Http
{
    public class AndroidClientWebSocketFactory : IClientWebSocketFactory
    {
        public IClientWebSocket Create(CookieContainer cookie)
        {
            return new SystemNetWebSocketsClientWebSocket(cookie);
        }

        public HttpClientHandler CreateHttpClient()
        {
            // The socket HTTP handler also uses the extra root certificate on older Android
            // versions.
            var handlerClient = new MyAndroidClientHandler();

            return handlerClient;
        }

        public IHttpClient CreateSocketHttpClient()
        {
            return new MyDefaultHttpClient();
        }

        /// <summary>
        /// Returning false reports that plain WebSocket transport is not supported by this factory.
        /// </summary>
        public bool SupportsWs()
        {
            return false;
        }
    }
}
