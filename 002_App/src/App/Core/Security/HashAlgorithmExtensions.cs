#region Using Directives

using System.Security.Cryptography;
using TelleTix.Core.Security;

#endregion


namespace App.Core.Security
{
	internal static class HashAlgorithmExtensions
	{
		/// <summary>
		/// HMACSHA512 reports 512 bits, giving 64 bytes; sizes that are not whole bytes fail the
		/// assertion.
		/// </summary>
		public static int GetDigestSizeInBytes(this HashAlgorithm hashAlgorithm)
		{
			int hashSizeInBits = hashAlgorithm.HashSize;
			CryptoUtil.Assert(hashSizeInBits >= 0 && (hashSizeInBits % 8 == 0), "hashSizeInBits >= 0 && hashSizeInBits % 8 == 0");
			return hashSizeInBits / 8; // hash size is defined in bits, but we need it in bytes
		}

	}
}
