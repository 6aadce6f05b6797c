using System.Net;
using System.Net.Http;
using SocketIOClient.Transport;
using TelleTix.Core.Push.SocketIo;

namespace TelleTix.Http
{
    public class AndroidClientWebSocketFactory : IClientWebSocketFactory
    {
        public IClientWebSocket Create(CookieContainer cookie)
        {
            // SocketIOClient 3.0.6 takes the Engine.IO version (4) and no cookies; SupportsWs is
            // false, so the cookies ride on the polling handler.
            return new SystemNetWebSocketsClientWebSocket(4);
        }

        public HttpClientHandler CreateHttpClient()
        {
            // The socket HTTP handler also uses the extra root certificate on older Android
            // versions.
            var handlerClient = new MyAndroidClientHandler();

            return handlerClient;
        }

        public HttpClient CreateSocketHttpClient()
        {
            return new HttpClient(CreateHttpClient());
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
