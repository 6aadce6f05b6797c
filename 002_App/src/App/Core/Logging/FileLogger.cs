using System;
using System.IO;
using Serilog;
using Serilog.Events;
using Serilog.Sinks.File;

namespace App.Core.Logging
{
    public class FileLogger : ILogService
    {
        private readonly Lazy<ILogger> _logger;

        /// <summary>
        /// A single log file of at most 1 Mb,
        /// rolled over when the size limit is reached;
        /// only the latest file is kept.
        /// </summary>
        public FileLogger(string folder, string name)
        {
            var path = Path.Combine(folder, name + ".txt");

            _logger = new Lazy<ILogger>(() => new LoggerConfiguration()
        #if DEBUG
        .MinimumLevel.Debug()
        #endif
            .WriteTo.File(
                path: path,
                outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                fileSizeLimitBytes: 1_024_000,
                rollingInterval: RollingInterval.Infinite, 
                rollOnFileSizeLimit: true,
                retainedFileCountLimit: 1)
            // The minimum level for
            // retained events is Information.
            .CreateLogger(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);
        }

        /// <summary>
        /// Log an exception
        /// </summary>
        public void Exception(object sender, Exception ex)
        {
            _logger.Value.Error(ex, "");
        }

        /// <summary>
        /// Log an info message.
        /// </summary>
        /// <param name="sender">The sending object (typically "this").</param>
        /// <param name="message">The message to log.</param>
        public void Info(object sender, string message)
        {
            _logger.Value.Information("{0}: {1}", sender, message);
        }

        /// <summary>
        /// Log a warning message.
        /// </summary>
        /// <param name="sender">The sending object (typically "this").</param>
        /// <param name="message">The message to log.</param>
        public void Warning(object sender, string message)
        {
            _logger.Value.Warning("{0}: {1}", sender, message);
        }

        /// <summary>
        /// Log an error message.
        /// </summary>
        /// <param name="sender">The sending object (typically "this").</param>
        /// <param name="message">The message to log.</param>
        public void Error(object sender, string message)
        {
            _logger.Value.Error("{0}: {1}", sender, message);
        }
    }
}
