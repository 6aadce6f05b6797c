/*
 * Requests one page of a folder's contents through IWmFilesApi, with search text, status,
 * file-type filter, sort order and direction. By default the type filter is 0, the order is
 * Created and the direction is Desc, and Status starts at No.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;
using TalvoTor.Api.Core.WmFiles;

namespace Api.Core.Requests.WmFiles
{
    public class GetFolderRequest : PagedApiRequest<TalvoTorWebModelsWmFilesFolderModel, IWmFilesApi>, IRetriableRequest
    {
        public string Search { get; }

        public Statuses Status { get; set; }

        public FileTypeFilters FileTypeFilter { get; set; } = 0;

        public FolderSortOrders Order { get; set; } = FolderSortOrders.Created;

        public SortDirs Dir { get; set; } = SortDirs.Desc;

        public GetFolderRequest(int page, int pageSize, string search = null) : base(page, pageSize)
        {
            Search = search;
        }

        public string Id { get; set; }

        public override Task<TalvoTorWebModelsWmFilesFolderModel> Execute(IWmFilesApi api)
        {
            // A null or empty Id falls back to the literal "root", so a request built without an
            // Id still names a folder.
            var id = string.IsNullOrEmpty(Id) ? "root" : Id;
            // Each enum is sent as its integer, so No, Incoming and Outgoing send 0, 1 and 2.
            // Reordering Statuses would change the values sent.
            return api.WmFilesGetFolderAsync(Page, PageSize, id, Search, (int)Status, (int)FileTypeFilter, (int)Dir, (int)Order);
        }

        public enum Statuses
        {
            No,
            Incoming,
            Outgoing
        }
    }
}
