/*
 * Reports exceptions with a level and optional data, and sets the current user.
 */
namespace TelleTix.Core.Tracking {
    using System;

    /// <summary>
    /// Levels follow declaration order from Error = 0 to IMPORTANT = 5, and Report's level defaults
    /// to Levels.Error.
    /// </summary>
    public enum Levels {
        Error,
        Warning,
        Info,
        Fatal,
        Normal,
        IMPORTANT
    }

    public interface ITracker {
        void Report(Exception exception, Levels warningLevel = Levels.Error, string data = null);
        void SetUser(string user);
    }
}
