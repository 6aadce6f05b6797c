/*
 * Adapts a FolderModel to IFileContext. The folder's raw items are projected into FileDetails
 * through a DynamicData transform, while paging, folder id and page size pass straight through to
 * the inner model. GetPrevNext finds a file's neighbours among the non-folder items, loading the
 * first page if nothing is loaded and one further page when the file is last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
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
using TelleTix.ViewModels.Messages;
using TalvoTor.Api.Core.WmFiles;

namespace TelleTix.Models.WmFiles
{
    public class FileContext: IFileContext
    {
        private readonly FolderModel _inner;
        public IObservableList<FileDetails> Content { get; }

        public Task LoadMore()
        {
            return _inner.LoadMore();
        }

        public FileContext(QuaritroUserModel user)
        {
            _inner = new FolderModel(user);
            Content = _inner.Content.Connect()
                .Transform(x => new FileDetails(x))
                .AsObservableList();
        }
        
        public string FolderId { get => _inner.FolderId; set => _inner.FolderId = value; }
        public int PageSize { get => _inner.PageSize; set => _inner.PageSize = value; }
        public bool OnlyViewPreview { get; set; }

        public bool CanLoadMore => _inner.CanLoadMore;
       
        /// <summary>
        /// Returns (item after fileId, item before fileId) in list order, with the names next and
        /// prevIndex used as they stand. New FileDetails are built from the raw items rather than
        /// taken from Content.
        /// </summary>
        public async Task<(FileDetails, FileDetails)> GetPrevNext(string fileId)
        {
            if (_inner.Content.Count == 0) await _inner.Load(ApiRequestMode.Default).ConfigureAwait(false);
            List<TalvoTorWebModelsWmFilesFolderContentModel> files = _inner.Content.Items
                .Where(x => !x.IsDir)
                .Where(x => !OnlyViewPreview || x.HasAnyPreview())
                .ToList();
            if (files.Count <= 1) return (null, null);
            var fileIndex = files.FindIndex(x => x.Id == fileId);
            if (fileIndex < 0) return (null, null);
            var next = fileIndex == 0 ? null : new FileDetails(files[fileIndex - 1]);
            var prevIndex = fileIndex + 1;
            // Example: with three files loaded and fileId third, prevIndex is 3. One more page is
            // requested and the filter reapplied; if still no file sits at index 3, only the
            // earlier neighbour is returned.
            if (prevIndex == files.Count)
            {
                await _inner.LoadMore().ConfigureAwait(false);
                files = _inner.Content.Items
                    .Where(x => !x.IsDir)
                    .Where(x => !OnlyViewPreview || x.HasAnyPreview())
                    .ToList();
                if (files.Count <= prevIndex) return (null, next);
            }
            return (new FileDetails(files[prevIndex]), next);
        }
    }
}
