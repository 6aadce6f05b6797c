/*
 * Gives the REST client MyAndroidClientHandler instances, copying the client's proxy, cookie
 * container and credentials onto each new handler and enabling gzip and deflate decompression
 * where supported.
 */
#region using

using System.Net;
using System.Net.Http;
using RestSharp.Portable;
using RestSharp.Portable.HttpClient.Impl;

#endregion

namespace TelleTix.Http
{
    /// <summary>
    /// HttpClient factory for native Android HttpAgent.
    /// </summary>
    public class TelleTixAndroidHttpClientFactory : DefaultHttpClientFactory
    {
        /// <summary>
        /// Creates the message handler.
        /// </summary>
        /// <param name="client">The REST client.</param>
        /// <returns>The message handler.</returns>
        protected override HttpMessageHandler CreateMessageHandler(IRestClient client)
        {
            ICredentials credentials = client.Credentials;
            var messageHandler = new MyAndroidClientHandler();
            // The proxy is copied only when the handler reports proxy support and the client has
            // one; otherwise UseProxy and Proxy keep the handler's defaults.
            if (messageHandler.SupportsProxy)
            {
                if (client.Proxy != null)
                {
                    messageHandler.UseProxy = true;
                    messageHandler.Proxy = client.Proxy;
                }
            }

            // Sharing the client's CookieContainer lets cookies set by responses carry over to
            // later requests from that client.
            if (client.CookieContainer != null)
            {
                messageHandler.UseCookies = true;
                messageHandler.CookieContainer = client.CookieContainer;
            }
			if (credentials != null)
			{
				messageHandler.Credentials = credentials;
			}
            if (messageHandler.SupportsAutomaticDecompression)
            {
                messageHandler.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            }

            return messageHandler;
        }
    }
}
