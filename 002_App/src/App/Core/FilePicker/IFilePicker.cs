/*
 * Picks one file or a list of files asynchronously, each as FileData.
 */
namespace App.Core.FilePicker {
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IFilePicker {
        Task<FileData> PickFile();
        Task<List<FileData>> PickFiles();
    }
}
