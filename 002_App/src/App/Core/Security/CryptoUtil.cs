using System.Security.Cryptography;

namespace App.Core.Security
{
	internal static class CryptoUtil
	{
		/// <summary>
		/// Stops a key derivation whose inputs break the condition named by message.
		/// </summary>
		public static void Assert(bool condition, string message)
		{
			if (!condition)
				throw new CryptographicException("Assertion failed: " + message);
		}
	}
}
