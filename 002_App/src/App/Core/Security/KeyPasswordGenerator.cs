/*
 * Derives a per-device key string from a master key made once in the constructor. The master key
 * comes from the seed and salt through Rfc2898DeriveBytes; each Generate call then runs SP800-108
 * counter mode with HMACSHA512, using the label as label and a device-bound string as context.
 */
#region Using Directives

using System;
using System.Security.Cryptography;
using System.Text;
using App.Utils.Diagnostics;

#endregion

namespace App.Core.Security
{
	public class KeyPasswordGenerator
	{
		const int KeyBitSize = 512;

		const int MasterKeyBitSize = 512;

		readonly DevicePlatform.IDevicePlatform _device;
		readonly byte[] _masterKey;

		/// <summary>
		/// masterKeySeed must not be null; Rfc2898DeriveBytes also rejects a salt shorter than 8
		/// bytes.
		/// </summary>
		public KeyPasswordGenerator(
			DevicePlatform.IDevicePlatform device, string masterKeySeed, byte[] masterKeySalt)
		{
			_device = device;
			_masterKey = MasterKey(masterKeySeed, masterKeySalt);
		}

		public string Generate(byte[] label)
		{
			var key = GenerateImpl(label);
			// 64 key bytes always encode to an 88-character Base64 string.
			return Convert.ToBase64String(key);
		}

		private byte[] GenerateImpl(byte[] label)
		{
			// Includes the device fingerprint and app device id, so the same label gives different
			// keys on different devices.
			var str = $"{_device.GetDeviceFingerprint()};{_device.GetAppDeviceId()};{label}";
			var bytes = Encoding.UTF8.GetBytes(str);

			return EncKey(bytes, label);
		}

		private byte[] EncKey(byte[] keyMobifier, byte[] lbl)
		{
			byte[] key = new byte[KeyBitSize / 8];
			var keyarr = new ArraySegment<byte>(key);
			var lblarr = new ArraySegment<byte>(lbl);
			var keyMobifierarr = new ArraySegment<byte>(keyMobifier);

			// The output is 512 bits and a SHA-512 digest is 64 bytes, so the derivation loop runs
			// exactly once, with counter i = 1.
			ManagedSp800108Ctr.DeriveKeys(_masterKey, lblarr, keyMobifierarr,
				kdk => new HMACSHA512(kdk), keyarr);

			return key;
		}

		private static byte[] MasterKey(string seed, byte[] salt)
		{
			if (seed == null) throw new ArgumentNullException(nameof(seed));
			Rfc2898DeriveBytes masterKeyGenerator = null;
			try
			{
				masterKeyGenerator = new Rfc2898DeriveBytes(seed, salt);
				// Uses the Rfc2898DeriveBytes defaults for iteration count and hash, and takes 64
				// bytes.
				return masterKeyGenerator.GetBytes(MasterKeyBitSize / 8);
			}
			finally
			{
				masterKeyGenerator?.Dispose();
			}
		}
	}
}
