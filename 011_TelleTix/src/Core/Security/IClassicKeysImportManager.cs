using System.Threading.Tasks;

namespace TelleTix.Core.Security
{
    /// <summary>
    /// Yields a ClassicKey: a new key, or one decrypted from KWM bytes using a wmid and password.
    /// </summary>
    public interface IClassicKeysImportManager
	{
		Task<ClassicKey> GetNewKeyAsync();

		Task<KwmFileData> SelectKwmFile();

		ClassicKey DecryptKwmFile(byte[] kwm, string wmid, string kwmPwd);
	}
}
