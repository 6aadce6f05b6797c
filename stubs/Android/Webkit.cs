// Stand-in for the Android host: the WebViews' cookie store (Android.Webkit.CookieManager), kept
// in memory per site (scheme, host and port) for this device.
using System.Collections.Generic;

namespace Android.Webkit
{
	public class CookieManager : Java.Lang.Object
	{
		private readonly Dictionary<string, Dictionary<string, string>> _cookies = new Dictionary<string, Dictionary<string, string>>();

		public static CookieManager Instance { get; } = new CookieManager();

		/// <summary>Sets one cookie ("name=value; attributes") for the site; Max-Age=0 or an empty value removes it.</summary>
		public void SetCookie(string url, string value)
		{
			var pair = value.Split(';')[0];
			var i = pair.IndexOf('=');
			var name = (i < 0 ? pair : pair.Substring(0, i)).Trim();
			var v = i < 0 ? "" : pair.Substring(i + 1).Trim();
			url = Site(url);
			lock (_cookies)
			{
				if (!_cookies.TryGetValue(url, out var site))
					_cookies[url] = site = new Dictionary<string, string>();
				if (v.Length == 0 || value.Contains("Max-Age=0"))
					site.Remove(name);
				else
					site[name] = v;
			}
		}

		public string GetCookie(string url)
		{
			lock (_cookies)
				return _cookies.TryGetValue(Site(url), out var site) && site.Count > 0 ? string.Join("; ", System.Linq.Enumerable.Select(site, p => p.Key + "=" + p.Value)) : null;
		}

		static string Site(string url) => System.Uri.TryCreate(url, System.UriKind.Absolute, out var u) ? u.GetLeftPart(System.UriPartial.Authority) : url;

		public void Flush()
		{
		}
	}
}
