/*
 * Pairs the uploaded file name with the FolderContentItem parsed from the server's JSON reply.
 */
using Newtonsoft.Json;

namespace TelleTix.Core.WmFiles
{
    public class UploadResult
    {
        #region Constructors

        public UploadResult(string name, string result)
        {
            FileName = name;
            // Parsing happens in the constructor, so malformed JSON throws here.
            Item = JsonConvert.DeserializeObject<GetFileResponse>(result).Content;
        }

        #endregion

        #region Properties

        public string FileName { get; set; }

        public FolderContentItem Item { get; set; }

        #endregion
    }
}
