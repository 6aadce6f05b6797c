namespace Api.Core
{
    /// <summary>
    /// Values are persisted by number; SubMenu and Separator are fixed at 100 and 200, so new plain
    /// kinds fit below them.
    /// </summary>
    public enum ActionMenuKind
    {
        Undefined,
        /// <summary>
        /// Url should starts with http:// or https://
        /// </summary>
        OuterUrl,
        /// <summary>
        /// Url should starts with quaritro://
        /// </summary>
        QuaritroProtocolUrl,
        AppPage,
        Banner,
        
        /// <summary>
        /// MenuActions are sub items of Parent element
        /// </summary>
        SubMenu = 100,
        Separator = 200
    }
}
