/*
 * Shares a message or a file path; each awaited call returns a bool.
 */
namespace App.Core.Share {
    using System.Threading.Tasks;

    public interface IShare {
        Task<bool> Share(ShareMessage message);
        Task<bool> ShareFile(string path);
    }
}
