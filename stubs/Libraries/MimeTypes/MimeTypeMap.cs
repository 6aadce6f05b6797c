// Stand-in for the MimeTypeMap library (MimeTypes.MimeTypeMap): the MIME type of a file name or
// extension, looked up in the served MimeTypes package's table.
namespace MimeTypes
{
    public static class MimeTypeMap
    {
        /// <summary>The MIME type of a file name or of an extension such as ".png".</summary>
        public static bool TryGetMimeType(string str, out string mimeType)
            => Served.MimeTypes.TryGetMimeType(str != null && str.IndexOf('.') < 0 ? "." + str : str, out mimeType);

        /// <summary>Whether the file name's extension is that of an image type.</summary>
        public static bool IsImage(string fileName)
            => TryGetMimeType(fileName, out var mimeType) && mimeType.StartsWith("image/");
    }
}
