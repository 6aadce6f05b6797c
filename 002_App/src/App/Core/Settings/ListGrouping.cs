namespace App.Core.Settings {
    using Xamarin.Forms;

    public enum ListGrouping {
        /// <summary>
        /// Default is 0 and is a separate choice from Enabled and Disabled.
        /// </summary>
        Default,
        Enabled,
        Disabled
    }
}
