using System;
using App.Core.Android.Fingerprint;
using AndroidX.Biometric;

namespace App.Droid
{
    /// <summary>
    /// A prompt's success counts only when it hands back this request's crypto object and its
    /// unlocked cipher encrypts the check data; otherwise the prompt is reported failed.
    /// </summary>
    public class MyAuthenticationHandlerWithCrypto : MyAuthenticationHandler
    {
        private readonly CryptoSettings _settings;
        private readonly Func<BiometricPrompt.CryptoObject, bool> _isRequestCrypto;

        public MyAuthenticationHandlerWithCrypto(CryptoSettings settings, Func<BiometricPrompt.CryptoObject, bool> isRequestCrypto)
        {
            _settings = settings;
            _isRequestCrypto = isRequestCrypto;
        }

        public override void OnAuthenticationSucceeded(BiometricPrompt.AuthenticationResult result)
        {
            var crypto = result?.CryptoObject;
            try
            {
                if (crypto != null && _isRequestCrypto(crypto) && crypto.Cipher.DoFinal(_settings.CheckData).Length > 0)
                {
                    base.OnAuthenticationSucceeded(result);
                    return;
                }
            }
            catch (Exception)
            {
                // A cipher the prompt did not unlock cannot encrypt.
            }

            OnAuthenticationError(BiometricPrompt.ErrorUnableToProcess, null);
        }
    }
}
