/*
 * Kinds of uploaded document; zero is Unknown, the default.
 */
namespace TalvoTor.Api.Core.FormalPassport
{
    public enum UploadDocumentType
    {
        Unknown = 0,

        Document = 1,

        PhotoId = 2
    }
}
