/*
 * Builds the device and app identification headers once in the constructor and reuses them for
 * every Configuration. Create resolves QuaritroApiClient on each call and pairs it with a copy of
 * those headers, the timeout and the user agent. Header values come from IDevicePlatform, except
 * manufacturer and OS version, which come from Xamarin.Essentials DeviceInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using App.Core.DevicePlatform;
using App.Utils.Extensions;
using IO.Swagger.Client;
using TelleTix.Core.Ioc;
using Xamarin.Essentials;

namespace TelleTix.Core
{
    public class QuaritroApiConfigurationFactory
    {
        /// <summary>
        /// 30000 ms matches the 30-second timeout used by QuaritroApiClient.
        /// </summary>
        private const int TimeoutMs = 30000;
	    private const string ApiLevel = "19";

		private readonly IDevicePlatform _device;
		private readonly string _userAgent;
        /// <summary>
        /// Filled only by the constructor, where each key is added once; Dictionary.Add would throw
        /// on a repeated key.
        /// </summary>
        private readonly Dictionary<string, string> _defaultHeaders = new Dictionary<string, string>();

        public QuaritroApiConfigurationFactory(IDevicePlatform device, IAppInfo app)
        {
            _device = device;
            _defaultHeaders.Add("X-Device-OS", device.GetPlatform());
            _defaultHeaders.Add("X-Device-Fingerprint", device.GetDeviceFingerprint().CleanHttpHeaderValue());
            _defaultHeaders.Add("X-Device-Installation-Id", device.GetInstallationId());
            _defaultHeaders.Add("X-Device-Id", device.GetDeviceId());
            _defaultHeaders.Add("X-App-Version", device.GetVersion());
            _defaultHeaders.Add("X-Api-Level", ApiLevel);
	        
	        var name = device.GetDeviceName();
	        _defaultHeaders.Add("X-Device-Model", device.GetDeviceModel().CleanHttpHeaderValue());
	        // The plain device name passes through both cleaners, while the Base64 header keeps
	        // the exact UTF-8 text; for example "é" is bytes C3 A9, which encode as "w6k=".
	        _defaultHeaders.Add("X-Device-DeviceName", CleanHeader(name));

			if (!string.IsNullOrEmpty(name))
	        {
		        _defaultHeaders.Add("X-Device-DeviceName-Base64", Convert.ToBase64String(Encoding.UTF8.GetBytes(name)));
	        }
	        
	        var friendlyName = device.GetDeviceFriendlyName();
	        // The friendly name is sent only in Base64 and only when non-empty; it has no plain
	        // header.
	        if (!string.IsNullOrEmpty(friendlyName))
	        {
		        _defaultHeaders.Add("X-Device-FriendlyName", Convert.ToBase64String(Encoding.UTF8.GetBytes(friendlyName)));
	        }

			_defaultHeaders.Add("X-Device-Manufacturer", DeviceInfo.Manufacturer.CleanHttpHeaderValue());
	        _defaultHeaders.Add("X-Device-OS-Version", DeviceInfo.VersionString.CleanHttpHeaderValue());
            _userAgent = app.GetUserAgent();
        }

        public Configuration Create()
        {
            // ToDictionary gives each Configuration its own header copy, so changes made through
            // one never reach _defaultHeaders or other configurations.
            return new Configuration(Resolver.Resolve<QuaritroApiClient>(),
                _defaultHeaders.ToDictionary(x => x.Key, x => x.Value),
                null, null, null, null, null, null, null,
                TimeoutMs,
                _userAgent);
        }

        /// <summary>
        /// Runs CleanHttpHeaderValue_Old first and then the current CleanHttpHeaderValue on its
        /// result.
        /// </summary>
        private static string CleanHeader(string val)
        {
	        val = val.CleanHttpHeaderValue_Old();
	        val = StringExtensions.CleanHttpHeaderValue(val);
			return val;
        }
    }
}
