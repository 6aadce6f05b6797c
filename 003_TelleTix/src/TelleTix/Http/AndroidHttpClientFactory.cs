/*
 * Builds the message handler for RestSharp clients on Android from an AndroidClientHandler. It
 * copies the client's proxy, cookie container and credentials onto the handler when they are set,
 * and turns on gzip and deflate decompression where the handler supports it.
 */
using System.Net;
using System.Net.Http;
using Android.Runtime;
using RestSharp.Portable;
using RestSharp.Portable.HttpClient;
using RestSharp.Portable.HttpClient.Impl;

namespace TelleTix.Http
{
	/// <summary>
	/// A http client provider that uses AndroidClientHandler.
	/// </summary>
	public class AndroidHttpClientFactory : DefaultHttpClientFactory
	{
		protected override HttpMessageHandler CreateMessageHandler(IRestClient client)
		{
			var credentials = client.Credentials;

			var handler = new Xamarin.Android.Net.AndroidClientHandler();

			// The client's proxy is applied only if the handler reports proxy support; otherwise
			// it is dropped.
			if (handler.SupportsProxy && client.Proxy != null)
			{
				handler.UseProxy = true;
				handler.Proxy = client.Proxy;
			}

			if (client.CookieContainer != null)
			{
				handler.UseCookies = true;
				handler.CookieContainer = client.CookieContainer;
			}

			if (credentials != null)
				handler.Credentials = credentials;

			if (handler.SupportsAutomaticDecompression)
				handler.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;

			return handler;
		}
	}
}
