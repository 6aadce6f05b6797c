/*
 * Named loggers: the factory creates an ILogService for a name and reports the logs folder, and
 * each log call takes the sending object.
 */
namespace App.Core.Logging {
    using System;

    public interface ILogService {
        void Exception(object sender, Exception ex);
        void Info(object sender, string message);
        void Warning(object sender, string message);
        void Error(object sender, string message);
    }

    public interface ILogServiceFactory {
        ILogService Create(string name);
        string GetLogsFolder();
    }
}
