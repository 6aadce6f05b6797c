/*
 * Wraps FileData.GetStream so that a failing stream getter is logged and reported. The caller then
 * receives null instead of an exception.
 */
using System.IO;
using System.Threading.Tasks;
using App.Core.FilePicker;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;

namespace App.Core.Extensions
{
    public static class MyFileDataExtensions
    {
        public static async Task<Stream> TryGetStream(this FileData fd)
        {
            try
            {
                return await fd.GetStream().ConfigureAwait(false);
            }
            catch (System.Exception ex)
            {
                Logger.Exception(fd, ex);
                Tracker.Report(ex);
                return null;
            }
        }
    }
}
