using System;

namespace TalvoTor.Api.Core.WmFiles
{
    /// <summary>
    /// Flags backed by long. Bit 1 (value 2) is unused and Other sits at bit 30.
    /// </summary>
    [Flags]
    public enum FileTypeFilters : long
    {
        No = 0,

        Video = 1 << 0,

        Audio = 1 << 2,

        Image = 1 << 3,

        Office = 1 << 4,

        Pdf = 1 << 5,

        Other = 1 << 30,

        /// <summary>Pictures and videos (a contact card's media).</summary>
        Media = Image | Video,

        /// <summary>Text and spreadsheet documents both fall under Office.</summary>
        Word = Office,

        Excel = Office,
    }
}
