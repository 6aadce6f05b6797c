/*
 * Carries a downloaded file's name, path and message, which are set through the constructor and
 * can be changed afterwards.
 */
namespace TelleTix.Core.WmFiles
{
    public class DownloadResult
    {
        public DownloadResult(string name, string path, string msg)
        {
            FileName = name;
            Path     = path;
            Message  = msg;
        }

        public string FileName { get; set; }

        public string Path { get; set; }

        public string Message { get; set; }
    }
}
