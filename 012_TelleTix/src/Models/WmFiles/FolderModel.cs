/*
 * Loads one WmFiles folder page by page into Content, optionally searched by SearchQuery and
 * narrowed to folders when FolderOnly is set. Load restarts at page one: with no query it takes
 * the first page from the folder data source, otherwise it sends a search request. LoadMore always
 * sends a request for PageNumber + 1 and appends the result. Both discard a reply if SearchQuery
 * changed while awaiting.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DynamicData;
using App.Core;
using App.Core.Exceptions;
using Api.Core;
using Api.Core.Requests.WmFiles;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TalvoTor.Api.Core.WmFiles;

namespace TelleTix.Models.WmFiles
{
    public partial class FolderModel: Model
    {
        private readonly QuaritroUserModel _user;
        public TalvoTorWebModelsWmFilesFolderModel Folder { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public string FolderId { get; set; }
        public string SearchQuery { get; set; }
        public GetFolderRequest.Statuses Status { get; set; }
        public FileTypeFilters TypeFilter { get; set; }
        public FolderSortOrders Order { get; set; } = FolderSortOrders.Updated;
        public SortDirs Dir { get; set; } = SortDirs.Desc;
        public bool FolderOnly { get; set; }
        public bool CanLoadMore { get; private set; }
        
        public SourceList<TalvoTorWebModelsWmFilesFolderContentModel> Content { get; } = new SourceList<TalvoTorWebModelsWmFilesFolderContentModel>();

        public FolderModel(QuaritroUserModel user)
        {
            _user = user;
        }
        
        public override async Task Load(ApiRequestMode mode)
        {
            PageNumber = 1;
            var sq = SearchQuery;
            if (string.IsNullOrEmpty(sq))
            {
                Folder = await _user.WmFiles.FolderFirstPage(FolderId, PageSize, Status, TypeFilter, Order, Dir).Get(mode);
            }
            else
            {
                // Search results are only fetched by a live request here, so a CacheOnly load with
                // a query throws ViewModelInitException.
                if (mode == ApiRequestMode.CacheOnly) throw new ViewModelInitException(null);
                Folder = await _user.Execute(new GetFolderRequest(PageNumber, PageSize, sq)
                {
                    Id = FolderId, Status = Status, FileTypeFilter = TypeFilter, Order = Order, Dir = Dir
                }, false).ConfigureAwait(true);
            }
            if (SearchQuery != sq) return;
            // Example: PageSize is 20 and FolderOnly is set. A page of 20 items holding 5 folders
            // puts 5 items in Content, yet CanLoadMore stays true.
            var items = Filter(Folder.Content);
            Content.Update(items);
            // A page is treated as full, and more are assumed to exist, only when its server
            // count before filtering equals PageSize.
            CanLoadMore = Folder.Content.Count == PageSize;
        }
        
        public async Task LoadMore()
        {
            var sq = SearchQuery;
            var folder = await _user.Execute(new GetFolderRequest(PageNumber + 1, PageSize, sq)
            {
                Id = FolderId, Status = Status, FileTypeFilter = TypeFilter, Order = Order, Dir = Dir
            }, false).ConfigureAwait(true);
            if (SearchQuery != sq) return;
            // PageNumber advances only once a page for the unchanged query has arrived, so a
            // dropped reply leaves the next LoadMore asking for the same page.
            PageNumber++;
            var items = Filter(folder.Content);
            CanLoadMore = folder.Content.Count == PageSize;
            // CanLoadMore is updated even when filtering leaves nothing to add, so paging can
            // continue past a page holding only files.
            if (items.Count > 0) Content.AddRange(items);
        }

        /// <summary>
        /// In folder-only mode (choosing a folder) files are left out.
        /// </summary>
        private bool cre(TalvoTorWebModelsWmFilesFolderContentModel x) => !FolderOnly || x.IsDir;

        /// <summary>
        /// Builds a new list, leaving the server's Content list unchanged.
        /// </summary>
        private List<TalvoTorWebModelsWmFilesFolderContentModel> Filter(List<TalvoTorWebModelsWmFilesFolderContentModel> content) =>
            content
                .Where(cre)
                .ToList();
    }
}
