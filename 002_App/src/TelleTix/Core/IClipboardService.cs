/*
 * Copying text is synchronous, while reading the value back is async.
 */
namespace TelleTix.Core {
    using System.Threading.Tasks;

    public interface IClipboardService {
        void CopyToClipboard(string text);
        Task<string> GetValue();
    }
}
