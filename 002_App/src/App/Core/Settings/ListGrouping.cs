namespace App.Core.Settings {
    using Xamarin.Forms;

    public enum ListGrouping {
        /// <summary>
        /// Default is 0 and is a separate choice from ByGroup and None.
        /// </summary>
        Default,
        ByGroup,
        None
    }
}
