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
        Link,
        BuiltIn,
        Clipboard,
        External,
        Other,
        Unknown,
        WmDesktopMain,
        WmSiteContent,
        YandexMapUriData
    }
}
