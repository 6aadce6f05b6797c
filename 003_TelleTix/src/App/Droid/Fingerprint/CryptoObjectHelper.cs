using System;
using Android.Security.Keystore;
using AndroidX.Biometric;
using Java.Security;
using Javax.Crypto;

namespace App.Core.Android.Fingerprint
{
    /// <summary>
    /// What the fingerprint login's key is, from the app's seed: its alias in the Android key
    /// store and the data the unlocked key must encrypt after a successful prompt.
    /// </summary>
    public class CryptoSettings
    {
        public CryptoSettings(byte[] seed)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
                CheckData = sha.ComputeHash(seed);
            CryptoKeyName = "fingerprint_" + BitConverter.ToString(CheckData, 0, 8).Replace("-", "").ToLowerInvariant();
        }

        public string CryptoKeyName { get; }
        public byte[] CheckData { get; }
    }

    /// <summary>
    /// Builds the prompt's crypto object: a cipher over an AES key in the Android key store that
    /// only a strong biometric unlocks. A key invalidated by a newly enrolled fingerprint is
    /// replaced by a new one.
    /// </summary>
    public class CryptoObjectHelper
    {
        private const string KeyStoreName = "AndroidKeyStore";
        private const string Transformation = KeyProperties.KeyAlgorithmAes + "/" + KeyProperties.BlockModeCbc + "/" + KeyProperties.EncryptionPaddingPkcs7;
        private readonly string _keyName;

        public CryptoObjectHelper(string keyName)
        {
            _keyName = keyName;
        }

        public BiometricPrompt.CryptoObject BuildCryptoObject()
        {
            var cipher = Cipher.GetInstance(Transformation);
            try
            {
                cipher.Init(CipherMode.EncryptMode, GetKey());
            }
            catch (KeyPermanentlyInvalidatedException)
            {
                LoadStore().DeleteEntry(_keyName);
                cipher.Init(CipherMode.EncryptMode, GetKey());
            }

            return new BiometricPrompt.CryptoObject(cipher);
        }

        private static KeyStore LoadStore()
        {
            var store = KeyStore.GetInstance(KeyStoreName);
            store.Load(null);
            return store;
        }

        private IKey GetKey()
        {
            var store = LoadStore();
            if (!store.ContainsAlias(_keyName))
            {
                var generator = KeyGenerator.GetInstance(KeyProperties.KeyAlgorithmAes, KeyStoreName);
                generator.Init(new KeyGenParameterSpec.Builder(_keyName, KeyStorePurpose.Encrypt | KeyStorePurpose.Decrypt)
                    .SetBlockModes(KeyProperties.BlockModeCbc)
                    .SetEncryptionPaddings(KeyProperties.EncryptionPaddingPkcs7)
                    .SetUserAuthenticationRequired(true)
                    .SetInvalidatedByBiometricEnrollment(true)
                    .Build());
                generator.GenerateKey();
            }

            return store.GetKey(_keyName, null);
        }
    }
}
