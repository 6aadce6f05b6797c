/*
 * Implements IFileContext over a fixed list of FileDetails given at construction. Nothing further
 * can be loaded, so LoadMore completes at once and CanLoadMore is always false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.ViewModels.Messages;

namespace TelleTix.Models.WmFiles
{
    public class FileListContext: IFileContext
    {
        public string FolderId { get; set; }
        public IObservableList<FileDetails> Content { get; }

        public FileListContext(List<FileDetails> c)
        {
            var sourceList = new SourceList<FileDetails>();
            sourceList.AddRange(c);
            Content = sourceList.AsObservableList();
        }

        public Task LoadMore()
        {
            return Task.CompletedTask;
        }

        public bool OnlyViewPreview { get; set; }
        public bool CanLoadMore { get => false; }

        /// <summary>
        /// Matches on WmFilesId and returns (item after, item before) among non-folder entries,
        /// optionally only those with a preview. It has no awaits, so it completes synchronously. A
        /// single file or an unknown id yields (null, null).
        /// </summary>
        public async Task<(FileDetails, FileDetails)> GetPrevNext(string fileId)
        {
            var fileList = Content.Items
                .Where(x => !x.IsDir)
                .Where(x => !OnlyViewPreview || x.HasAnyPreview())
                .ToList();
            if (fileList.Count <= 1) return (null, null);
            var fileIndex = fileList.FindIndex(x => x.WmFilesId == fileId);
            if (fileIndex < 0) return (null, null);
            var next = fileIndex == 0 ? null : fileList[fileIndex - 1];
            var prevIndex = fileIndex + 1;
            if (fileList.Count <= prevIndex) return (null, next);
            return (fileList[prevIndex], next);
        }
    }
}
