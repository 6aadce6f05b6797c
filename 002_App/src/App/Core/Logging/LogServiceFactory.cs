/*
 * Creates file loggers that all write into a serilog folder under the device's files directory.
 * Each name passed to Create gets its own file, named after it with a .txt extension.
 */
using System.IO;
using App.Core.DevicePlatform;

namespace App.Core.Logging
{
    public class LogServiceFactory : ILogServiceFactory
    {
        private readonly IDevicePlatform _device;

        public string GetLogsFolder() => Path.Combine(_device.GetFilesDir(), "serilog");

        public LogServiceFactory(IDevicePlatform device)
        {
            _device = device;
        }

        public ILogService Create(string name)
        {
            return new FileLogger(GetLogsFolder(), name);
        }
    }
}
