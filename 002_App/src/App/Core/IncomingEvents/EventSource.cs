namespace App.Core.IncomingEvents {
    /// <summary>
    /// DeepLink is 0, so an unset source reads as DeepLink.
    /// </summary>
    public enum EventSource {
        DeepLink,
        /// <summary>
        /// A code scanned with the camera.
        /// </summary>
        Camera,
        InAppLink,
        Nfc,
        BuiltIn,
        Clipboard,
        External,
        Other,
        Unknown,
        WmDesktopMain,
        WmSiteContent,
        YandexMapUriData,
        /// <summary>
        /// A link the device opens the app with (the activity's intent): a deep link.
        /// </summary>
        Link = DeepLink
    }
}
