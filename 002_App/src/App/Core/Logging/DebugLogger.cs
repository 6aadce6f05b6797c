using System;

namespace App.Core.Logging
{
    // ReSharper disable once UnusedMember.Global
    /// <summary>
    /// For debug reasons to avoid loosing logs when debug 
    /// </summary>
    public class DebugLogger : ILogService
    {
        /// <summary>
        /// Log an exception
        /// </summary>
        public void Exception(object sender, Exception ex)
        {
            // Writes only to the debug output, so nothing is kept once the debugger detaches.
            System.Diagnostics.Debug.WriteLine(ex);
        }

        /// <summary>
        /// Log an info message.
        /// </summary>
        /// <param name="sender">The sending object (typically "this").</param>
        /// <param name="message">The message to log.</param>
        public void Info(object sender, string message)
        {
            // The sender is dropped in every method here, so lines carry no source context.
            System.Diagnostics.Debug.WriteLine(message);
        }

        /// <summary>
        /// Log a warning message.
        /// </summary>
        /// <param name="sender">The sending object (typically "this").</param>
        /// <param name="message">The message to log.</param>
        public void Warning(object sender, string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }

        /// <summary>
        /// Log an error message.
        /// </summary>
        /// <param name="sender">The sending object (typically "this").</param>
        /// <param name="message">The message to log.</param>
        public void Error(object sender, string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }
    }
}
