using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using TelleTix.Core.Dialogs;
using App.Core.FilePicker;
using Resx;

namespace TelleTix.Core.Security
{
	/// <summary>
	/// Gets a classic key from a key file (kwm) the user picks, opened with the key's WMID and the
	/// file's password. A key file holds the key's text sealed with AES-GCM under a key derived
	/// (PBKDF2, SHA-256) from the WMID and the password: salt (16 bytes), nonce (12), tag (16),
	/// then the sealed text.
	/// </summary>
	public class ClassicKeysImportManager : IClassicKeysImportManager
	{
		private const int Iterations = 10000;
		private readonly IFilePicker _picker;
		private readonly IUserDialog _dialog;

		public ClassicKeysImportManager(IFilePicker picker, IUserDialog dialog)
		{
			_picker = picker;
			_dialog = dialog;
		}

		/// <summary>
		/// Null when the user picks no file or leaves a prompt; a file that does not open with the
		/// WMID and password is told in a toast and gives null too.
		/// </summary>
		public async Task<ClassicKey> GetNewKeyAsync()
		{
			var file = await SelectKwmFile().ConfigureAwait(true);
			if (file == null)
				return null;
			var wmid = await _dialog.Prompt(SR.Login_Classic_WmidPasswordForm_WmidPlaceholder).ConfigureAwait(true);
			if (string.IsNullOrWhiteSpace(wmid))
				return null;
			var pwd = await _dialog.Prompt(SR.Login_Classic_WmidPasswordForm_PasswordPlaceholder).ConfigureAwait(true);
			if (pwd == null)
				return null;
			try
			{
				return DecryptKwmFile(file.Data, wmid.Trim(), pwd);
			}
			catch (CryptographicException)
			{
				_dialog.ToastError(SR.Login_Classic_FailedToDecryptKeys);
				return null;
			}
		}

		public async Task<KwmFileData> SelectKwmFile()
		{
			var file = await _picker.PickFile().ConfigureAwait(true);
			if (file == null)
				return null;
			using (var stream = await file.GetStream().ConfigureAwait(true))
			using (var data = new MemoryStream())
			{
				await stream.CopyToAsync(data).ConfigureAwait(true);
				return new KwmFileData(file.FilePath, file.FileName, data.ToArray());
			}
		}

		/// <summary>Throws a CryptographicException when the file is not a key file or the WMID or password is not its own.</summary>
		public ClassicKey DecryptKwmFile(byte[] kwm, string wmid, string kwmPwd)
		{
			if (kwm == null || kwm.Length < 44)
				throw new CryptographicException("Not a key file");
			var salt = new byte[16];
			var nonce = new byte[12];
			var tag = new byte[16];
			var sealedText = new byte[kwm.Length - 44];
			Buffer.BlockCopy(kwm, 0, salt, 0, 16);
			Buffer.BlockCopy(kwm, 16, nonce, 0, 12);
			Buffer.BlockCopy(kwm, 28, tag, 0, 16);
			Buffer.BlockCopy(kwm, 44, sealedText, 0, sealedText.Length);
			using (var derive = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(wmid + ":" + kwmPwd), salt, Iterations, HashAlgorithmName.SHA256))
			using (var aes = new AesGcm(derive.GetBytes(32)))
			{
				var text = new byte[sealedText.Length];
				aes.Decrypt(nonce, sealedText, tag, text);
				return new ClassicKey(wmid, Encoding.UTF8.GetString(text));
			}
		}
	}
}
