/*
 * Abstract base that keeps the raw link string together with a settable type and parameter map.
 */
namespace App.Core.AppScheme
{
	using System;
	using System.Collections.Generic;

	public abstract class AppSchemeData
	{
		public string Data { get; private set; }

		public AppSchemeData(string data)
		{
			this.Data = data;
		}

		public string Type { get; set; }

		public Dictionary<string, string> Parameters { get; set; }

		protected static string GetHost(Uri uri)
		{
			// For a host that is not a DNS name, the local path is used instead; dashes are
			// removed, so "my-host" yields "myhost".
			return (uri.HostNameType == UriHostNameType.Dns ? uri.Host : uri.LocalPath).Replace("-", "");
		}
	}
}
