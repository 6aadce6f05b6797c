namespace App.Core.IncomingEvents {
    /// <summary>
    /// Deeplink is 0, so an unset source reads as Deeplink.
    /// </summary>
    public enum EventSource {
        Deeplink,
        BarCode,
        InAppLink,
        Nfc
    }
}
