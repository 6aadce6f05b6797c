/*
 * Opens links through the device platform when they use the enum scheme, or when they are quaritro
 * links whose host is one of the enum scheme names. The same URL is not opened again within five
 * seconds. A static map shared by all instances records when each URL was last opened.
 */
namespace App.Core.AppScheme
{
	using System;
	using System.Collections.Concurrent;
	using System.Linq;
	using System.Threading.Tasks;
	using App.Core.DevicePlatform;
	using TelleTix.Core.Ioc;

	public class EnumSchemeLinkHandler : LinkHandler
	{
		private static readonly TimeSpan SamePeriod = TimeSpan.FromSeconds(5);
		/// <summary>
		/// Keyed by the full URL string; entries are overwritten on each accepted open and never
		/// removed.
		/// </summary>
		private static readonly ConcurrentDictionary<string, DateTime> Handled = new ConcurrentDictionary<string, DateTime>();

		private static readonly string[] EnumSchemes =
		{
			"enumm",
			"enum"
		};

		protected override Task<bool> HandleImpl(LinkData data)
		{
			if (CanHandle(data.Url))
			{
				var url = data.Url;

				if (Handled.TryGetValue(url, out var last))
				{
					// A URL opened at t=0 s and requested again at t=3 s returns false without
					// refreshing its timestamp; at t=6 s it opens and the timestamp resets.
					if (last.Add(SamePeriod) > DateTime.UtcNow)
					{
						return Task.FromResult(false);
					}
				}

				Handled[url] = DateTime.UtcNow;
				Resolver.Resolve<IDevicePlatform>().OpenUri(data.Url);

				return Task.FromResult(true);
			}

			return Task.FromResult(false);
		}

		/// <summary>
		/// Matches quaritro links whose host is one of the enum schemes.
		/// </summary>
		public static bool IsEmbeddedEnumUrl(Uri uri)
		{
			return uri.Scheme.Equals("quaritro", StringComparison.OrdinalIgnoreCase) && EnumSchemes.Contains(uri.DnsSafeHost);
		}

		private static bool CanHandle(string url)
		{
			var uri = new Uri(url);

			if (IsEmbeddedEnumUrl(uri))
			{
				return true;
			}

			if (uri.Scheme.Equals("enum", StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}

			return false;
		}
	}
}
