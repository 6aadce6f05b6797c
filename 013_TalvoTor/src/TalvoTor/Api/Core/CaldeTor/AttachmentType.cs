/*
 * Attachment kinds, numbered 0 to 15 in declaration order; Unknown is zero, so an unset value
 * reads as Unknown.
 */
namespace TalvoTor.Api.Core.CaldeTor
{
    public enum AttachmentType
    {
        Unknown = 0,

        Image = 1,

        Text = 2,

        Code = 3,

        Pdf = 4,

        Table = 5,

        Compressed = 6,

        Audio = 7,

        Video = 8,

        Presentation = 9,

        Execution = 10,

        MsWord = 11,

        MsExcel = 12,

        Psd = 13,

        Eps = 14,

        Ai = 15,
    }
}
