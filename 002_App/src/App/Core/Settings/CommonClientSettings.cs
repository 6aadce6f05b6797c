using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace App.Core.Settings
{
    /// <summary>
    /// The settings every part of the app reads, kept in ISettingsStorage under their own names.
    /// </summary>
    public class CommonClientSettings : ICommonClientSettings
    {
        private const string DtPattern = "yyyy-MM-dd-HH-mm-ss-fff";
        private const int DefaultListPageSize = 20;

        private readonly ISettingsStorage _storage;
        private readonly IAppCapabilities _capabilities;

        public CommonClientSettings(ISettingsStorage storage, IAppCapabilities capabilities)
        {
            _storage = storage;
            _capabilities = capabilities;
        }

        /// <summary>
        /// The chosen language; without one, the device's language when the app supports it,
        /// else the first supported one.
        /// </summary>
        public CultureInfo CurrentCulture
        {
            get
            {
                var lang = CurrentLanguage;
                if (string.IsNullOrEmpty(lang))
                {
                    var device = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                    lang = _capabilities.GetMappedCulture(device) ?? device;
                    if (!_capabilities.SupportedCultures.Contains(lang))
                        lang = _capabilities.SupportedCultures.First();
                }

                return new CultureInfo(lang);
            }
        }

        public string CurrentLanguage
        {
            get => _storage.GetString(nameof(CurrentLanguage));
            set => _storage.Set(nameof(CurrentLanguage), value);
        }

        public int ListPageSize
        {
            get => _storage.GetInt(nameof(ListPageSize), DefaultListPageSize);
            set => _storage.Set(nameof(ListPageSize), value);
        }

        public ViewVersions ViewVersion
        {
            get => (ViewVersions)_storage.GetInt(nameof(ViewVersion));
            set => _storage.Set(nameof(ViewVersion), (int)value);
        }

        public int Theme
        {
            get => _storage.GetInt(nameof(Theme));
            set => _storage.Set(nameof(Theme), value);
        }

        public bool DevMode
        {
            get => _storage.GetBool(nameof(DevMode));
            set => _storage.Set(nameof(DevMode), value);
        }

        public bool BetaUrl
        {
            get => _storage.GetBool(nameof(BetaUrl));
            set => _storage.Set(nameof(BetaUrl), value);
        }

        /// <summary>
        /// Empty (the API client's own address) until set.
        /// </summary>
        public string ApiUrl
        {
            get => _storage.GetString(nameof(ApiUrl));
            set => _storage.Set(nameof(ApiUrl), value);
        }

        /// <summary>
        /// Lists are shown as grids on tablets only.
        /// </summary>
        public bool GridSupported() => Device.Idiom == TargetIdiom.Tablet;

        public bool UseTiles
        {
            get => _storage.GetBool(nameof(UseTiles));
            set => _storage.Set(nameof(UseTiles), value);
        }

        /// <summary>
        /// MinValue until an update was asked for.
        /// </summary>
        public DateTime LastUpdateRequestTime
        {
            get
            {
                var value = _storage.GetString(nameof(LastUpdateRequestTime));
                return string.IsNullOrEmpty(value)
                    ? DateTime.MinValue
                    : DateTime.ParseExact(value, DtPattern, CultureInfo.InvariantCulture, DateTimeStyles.None);
            }
            set => _storage.Set(nameof(LastUpdateRequestTime), value.ToString(DtPattern, CultureInfo.InvariantCulture));
        }
    }
}
