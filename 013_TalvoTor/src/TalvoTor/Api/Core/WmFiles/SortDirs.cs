/*
 * Sort directions; No is zero, then Asc 1 and Desc 2.
 */
namespace TalvoTor.Api.Core.WmFiles
{
    public enum SortDirs
    {
        No = 0,

        Asc,

        Desc
    }
}
