namespace Api.Core
{
    /// <summary>
    /// How a load is answered: from the cached data, from the API, or from both.
    /// </summary>
    public enum ApiRequestMode
    {
        /// <summary>
        /// The cached data while it is still valid, else the API.
        /// </summary>
        Default,

        /// <summary>
        /// The cached data only, with no API call (a page's first, silent fill).
        /// </summary>
        CacheOnly,

        /// <summary>
        /// The API always; its answer replaces the cached data.
        /// </summary>
        Refresh,

        /// <summary>
        /// Any cached data however old, else the API.
        /// </summary>
        CacheElseWeb,

        /// <summary>
        /// The API; when it fails, the cached data, failing only when there is none.
        /// </summary>
        WhenFailedIfNoCache,

        /// <summary>
        /// The cached data at once, then an update from the API.
        /// </summary>
        CacheAndTryToUpdate,
    }
}
