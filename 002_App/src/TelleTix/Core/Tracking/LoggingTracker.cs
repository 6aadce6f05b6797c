/*
 * Writes exception reports to the local log through Logger. It logs one line per exception in the
 * inner-exception chain, using the Logger method that matches the reported level.
 */
using System;
using TelleTix.Core.Logging;

namespace TelleTix.Core.Tracking
{
    /// <summary>Reports logging information to the local log</summary>
    public class LoggingTracker : ITracker
    {
        public void Report(Exception exception = null, Levels warningLevel = Levels.Error, string data = null)
        {
            FormatAndLog(exception, warningLevel, data);
            // Inner exceptions are logged as separate lines at the same level but without the data
            // string. A null exception gives one line with an empty message and stack.
            var ex = exception?.InnerException;

            while (ex != null)
            {
                FormatAndLog(ex, warningLevel, null);
                ex = ex.InnerException;
            }
        }

        private void FormatAndLog(Exception exception, Levels warningLevel, string data = null)
        {
            var message =
                $"[{warningLevel}]: {exception?.Message} stack={exception?.StackTrace} data=[{data ?? "null"}]";

            switch (warningLevel)
            {
                case Levels.Error:
                    Logger.Error(this, message);
                    break;
                case Levels.Warning:
                    Logger.Warning(this, message);
                    break;
                case Levels.Info:
                // Info, and any other level value, goes to Logger.Info.
                default:
                    Logger.Info(this, message);
                    break;
            }
        }

        public void SetUser(string user)
        {
            // not used
        }
    }
}
