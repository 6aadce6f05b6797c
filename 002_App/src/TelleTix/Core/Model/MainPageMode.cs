namespace TelleTix.Core.Model {
    public enum MainPageMode {
        /// <summary>
        /// None = 0 is the unset mode.
        /// </summary>
        None = 0,
        Login = 1,
        Pin = 2,
        Main = 3,
    }
}
