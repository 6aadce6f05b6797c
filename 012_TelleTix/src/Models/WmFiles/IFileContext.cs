/*
 * An observable, pageable list of file details for a folder, with neighbour lookup and a
 * preview-only flag.
 */
using DynamicData;
using System.Threading.Tasks;
using TelleTix.ViewModels.Messages;

namespace TelleTix.Models.WmFiles
{
	public interface IFileContext
	{
		IObservableList<FileDetails> Content { get; }

		Task<(FileDetails? prev, FileDetails? next)> GetPrevNext(string fileId);

		Task LoadMore();

		string? FolderId { get; set; }

		bool OnlyViewPreview { get; set; }

		bool CanLoadMore { get; }
	}
}
