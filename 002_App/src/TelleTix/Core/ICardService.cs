/*
 * Captures a card asynchronously as CredidCardInfo, with a synchronous IsSupported check.
 */
namespace TelleTix.Core {
    using System.Threading.Tasks;

    public interface ICardService {
        Task<CredidCardInfo> StartCapture();
        bool IsSupported();
    }
}
