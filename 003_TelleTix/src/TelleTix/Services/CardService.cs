using System.Threading.Tasks;
using TelleTix.Core;

namespace TelleTix.Services
{
    /// <summary>
    /// Reads a bank card with the camera. This build holds no card-scanning library, so the device
    /// reports it unsupported and the card forms take the number as the user types it.
    /// </summary>
    public class CardService : ICardService
    {
        public bool IsSupported() => false;

        public Task<CredidCardInfo> StartCapture() => Task.FromResult<CredidCardInfo>(null);
    }
}
