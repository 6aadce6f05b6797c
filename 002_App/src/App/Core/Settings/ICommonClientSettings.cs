namespace App.Core.Settings {
    using App.Core.Text;
    using System;
    using System.Globalization;

    public interface ICommonClientSettings {

        /// <summary>
        /// Read-only, while CurrentLanguage can be set.
        /// </summary>
        CultureInfo CurrentCulture { get; }
        string CurrentLanguage { get; set; }

        int ListPageSize { get; set; }
        ViewVersions ViewVersion { get; set; }
        /// <summary>
        /// An int, not Themes, so the type allows values outside the enum.
        /// </summary>
        int Theme { get; set; }
        bool DevMode { get; set; }
        bool BetaUrl { get; set; }
        /// <summary>
        /// The API's base address; empty means the address built into the API client.
        /// </summary>
        string ApiUrl { get; set; }
        /// <summary>
        /// A method, not a stored setting like its neighbours.
        /// </summary>
        bool GridSupported();
        bool UseTiles { get; set; }
        DateTime LastUpdateRequestTime { get; set; }
    }
}
