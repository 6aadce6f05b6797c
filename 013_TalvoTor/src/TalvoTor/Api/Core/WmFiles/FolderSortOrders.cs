/*
 * Folder sort keys numbered implicitly from No = 0 to Name = 5.
 */
namespace TalvoTor.Api.Core.WmFiles
{
    public enum FolderSortOrders
    {
        No = 0,

        Created,

        Updated,

        Size,

        Type,

        Name
    }
}
