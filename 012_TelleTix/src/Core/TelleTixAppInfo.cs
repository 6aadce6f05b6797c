/*
 * Supplies app identity to the shared core: a cached user-agent string, the app name, a seed
 * array, supported URI schemes, and in-app link opening with a device fallback. RequestReview asks
 * for a store review at most once per ReviewRequestPeriod and keeps the request time in client
 * settings.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core.DevicePlatform;
using App.Utils.Extensions;
using TelleTix.Core.AppScheme;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Settings;

namespace TelleTix.Core
{
	public class TelleTixAppInfo : IAppInfo
	{
		private static readonly byte[] Seed = new byte[32];

		private static readonly string[] SupportedSchemes = new[] { "quaritro", "telepay", "copyScheme" };
		private static readonly TimeSpan ReviewRequestPeriod = TimeSpan.FromDays( 7 );

		private readonly IDevicePlatform _device;
		private readonly QuaritroClientSettings _sett;
		private string _ua;

		public TelleTixAppInfo(IDevicePlatform device, QuaritroClientSettings sett)
		{
			_device = device;
			_sett = sett;
		}

		public string GetUserAgent()
		{
			// Built once and cached; an empty result would be rebuilt on every call.
			if( string.IsNullOrEmpty( _ua ) ) {
				_ua = $"TelleTix {_device.GetPlatform()} OS=[{_device.GetPlatform()} {Xamarin.Essentials.DeviceInfo.VersionString}]"
				      + $" Device=[{Xamarin.Essentials.DeviceInfo.Manufacturer} - {_device.GetDeviceModel()} - {_device.GetDeviceName()}]"
				      + $" Version=[{_device.GetVersion()}]";
				_ua = _ua.CleanHttpHeaderValue();
			}

			return _ua;
		}

		public string GetApiUrl()
		{
			throw new NotSupportedException();
		}

		public string GetName()
		{
			return "TelleTix";
		}

		public byte[] GetSeed()
		{
			// Returns the shared static array itself, not a copy.
			return Seed;
		}

		public string[] GetSupportedSchemes()
		{
			return SupportedSchemes;
		}

		public bool IsSupportedScheme( Uri uri )
		{
			string[] schemes = GetSupportedSchemes();
			// Scheme matching is case-sensitive here, so "QUARITRO" does not match "quaritro".
			return schemes != null && schemes.Contains( uri.Scheme );
		}

		public bool IsSupportedSiteUri( Uri uri )
		{
			return SiteUriSchemeData.CanHandle( uri );
		}

		public async Task OpenUri( string data )
		{
			var handler = Resolver.Resolve< global::App.Core.AppScheme.IAppLinkHelper >();
			// ConfigureAwait(true) keeps the device fallback on the caller's context. The device
			// opens the URI only when no in-app handler took it.
			if( !await handler.OpenInApp( new global::App.Core.AppScheme.LinkData( data, global::App.Core.IncomingEvents.EventSource.InAppLink ) ).ConfigureAwait( true ) )
			{
				_device.OpenUri( data );
			}
		}

		public async Task RequestReview()
		{
			try {
				if( Plugin.StoreReview.CrossStoreReview.IsSupported && !_device.IsTestEnvironment() ) {
					var t = _sett.LastReviewRequestTime;
					// For example, a last request 8 days ago passes the 7-day check, while one 6
					// days ago does nothing.
					if( DateTime.UtcNow.Subtract( t ) > ReviewRequestPeriod ) {
						// The time is saved before the request, so a failed request still waits a
						// full period.
						_sett.LastReviewRequestTime = DateTime.UtcNow;
						await Plugin.StoreReview.CrossStoreReview.Current.RequestReview( false );
					}
				}
			} catch( Exception exc ) {
				// Failures are logged and not rethrown.
				Logger.Exception( this, exc );
			}
		}
	}
}
