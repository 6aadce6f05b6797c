using System;
using App.Core;
using App.Core.DevicePlatform;
using App.Core.Settings;
using Api.Core;
using App.Utils.Extensions;
using IO.Swagger.Client;
using RestSharp.Portable;
using RestSharp.Portable.HttpClient;
using TelleTix.Core.Ioc;

namespace TelleTix.Core
{
	public class QuaritroApiClient : ApiClient
	{
		
		private readonly ICommonClientSettings _cs;

		/// <summary>
		/// The base URL given here is replaced right away by GetUrl, which depends on the beta
		/// setting; _cs must be set before that call.
		/// </summary>
		public QuaritroApiClient(IHttpClientFactory factory, IAppInfo app, IApiSerializer serializer, ICommonClientSettings cs) : base("https://proapi.keeper.example/")
		{
			_cs = cs;
			RestClient.HttpClientFactory = factory;
			RestClient.BaseUrl = new Uri(GetUrl());
			Serializer = serializer;
			Configuration = new Configuration(this)
			{
				UserAgent = app.GetUserAgent(),
				Timeout = TimeSpan.FromSeconds(30),
			};
		}

		/// <summary>
		/// A base address set in the settings comes first; otherwise the beta setting switches
		/// every API call to the alternative host.
		/// </summary>
		private string GetUrl()
		{
			if (!string.IsNullOrEmpty(_cs.ApiUrl))
			{
				return _cs.ApiUrl;
			}
			if (!_cs.BetaUrl)
			{
				return "https://proapi.keeper.example/";
			}
			return "https://light.keeper.example/lighting/";
		}
	}
}
