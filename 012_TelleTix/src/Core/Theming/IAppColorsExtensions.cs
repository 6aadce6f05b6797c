namespace TelleTix.Core.Theming
{
    public static class IAppColorsExtensions
    {
        /// <summary>
        /// Returns null when the colours object is not a TelleTix theme, so callers that
        /// dereference the result need that theme to be set.
        /// </summary>
        public static TelleTix.ITelleTixTheme GetAppSpecific(this global::App.IAppColors c)
        {
            return c as TelleTix.ITelleTixTheme;
        }
    }
}
