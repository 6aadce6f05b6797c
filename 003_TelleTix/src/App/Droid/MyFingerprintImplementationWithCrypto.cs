/*
 * Runs the app's Android biometric check and ties each prompt to a crypto object, so a successful
 * scan is matched to the cipher built for that request. The constructor sets up a shared
 * CryptoSettings and a key helper. GetAvailabilityAsync reports whether a check can run, and
 * NativeAuthenticateAsync shows the AndroidX prompt and awaits a callback handler for the outcome.
 * Because CryptoSettings is static, every instance uses the same key name.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.Runtime;
using AndroidX.Biometric;
using AndroidX.Fragment.App;
using App.Core.Android.Fingerprint;
using App.Core.DevicePlatform;
using Java.Util.Concurrent;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using static Android.Manifest;
using BiometricPrompt = AndroidX.Biometric.BiometricPrompt;
using Exception = Java.Lang.Exception;

namespace App.Droid
{
    /// <summary>
    /// Note that all android implementation uses 
    /// https://github.com/xamarin/XamarinComponents/tree/main/XPlat/AndroidX/Biometric
    /// in order to support more devices and use the latest API
    /// </summary>
    public class MyFingerprintImplementationWithCrypto : FingerprintImplementationBase
    {
        /// <summary>
        /// Shared by all instances and handed to the crypto callback. It can be set before the
        /// first construction; otherwise the constructor derives it from the app seed.
        /// </summary>
        public static CryptoSettings CryptoSettings { get; set; }
        private readonly CryptoObjectHelper _cryptoObjectHelper;
        private readonly BiometricManager _manager;

        public MyFingerprintImplementationWithCrypto(IAppInfo app)
        {
            _manager = BiometricManager.From(Android.App.Application.Context);
            // Only a construction that finds no settings creates them, so later instances reuse
            // the same key name even when built with a different app.
            if (CryptoSettings == null)
            {
                CryptoSettings = new CryptoSettings(app.GetSeed());
            }

            _cryptoObjectHelper = new CryptoObjectHelper(CryptoSettings.CryptoKeyName);
        }

        /// <summary>
        /// NoFingerprint and NoPermission still report Fingerprint, so the result says what the
        /// device could use, not that it is ready. NoApi, NoSensor and Unknown give None.
        /// </summary>
        public override async Task<AuthenticationType> GetAuthenticationTypeAsync()
        {
            var availability = await GetAvailabilityAsync();

            if (availability == FingerprintAvailability.NoFingerprint
                || availability == FingerprintAvailability.NoPermission
                || availability == FingerprintAvailability.Available)
            {
                return AuthenticationType.Fingerprint;
            }

            return AuthenticationType.None;
        }


        public override async Task<FingerprintAvailability> GetAvailabilityAsync(bool allowAlternativeAuthentication = false)
        {
            // Below API 23 there is no biometric API, so nothing else is checked.
            if ((int)Build.VERSION.SdkInt < 23)
                return FingerprintAvailability.NoApi;
            var context = Android.App.Application.Context;
            // Either permission is enough; NoPermission is returned only when both are denied.
            if (context.CheckCallingOrSelfPermission(Permission.UseBiometric) != Android.Content.PM.Permission.Granted
                && context.CheckCallingOrSelfPermission(Permission.UseFingerprint) != Android.Content.PM.Permission.Granted)
            {
                return FingerprintAvailability.NoPermission;
            }

            _cryptoObjectHelper.BuildCryptoObject();

            var res = _manager.CanAuthenticate();
            switch (res)
            {
                case BiometricManager.BiometricErrorNoHardware:
                    {
                        return FingerprintAvailability.NoSensor;
                    }

                case BiometricManager.BiometricSuccess:
                    {
                        return FingerprintAvailability.Available;
                    }

                case BiometricManager.BiometricErrorNoneEnrolled:
                    {
                        return FingerprintAvailability.NoFingerprint;
                    }

                // A sensor that is unavailable right now is treated like any unlisted code and
                // reported as Unknown.
                case BiometricManager.BiometricErrorHwUnavailable:
                default:
                    {
                        return FingerprintAvailability.Unknown;
                    }
            }
        }

        protected override async Task<FingerprintAuthenticationResult> NativeAuthenticateAsync(
            AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default)
        {
            // BiometricPrompt needs a FragmentActivity host. This check runs outside the try, so
            // its exception reaches the caller instead of becoming an UnknownError result.
            if (CrossFingerprint.CurrentActivity is not FragmentActivity)
            {
                throw new InvalidOperationException("Expected current activity to be '" + typeof(FragmentActivity).FullName + "' but was '" + CrossFingerprint.CurrentActivity?.GetType().FullName + "'. You need to use AndroidX. Have you installed Xamarin.AndroidX.Migration in your Android App project!?");
            }

            try
            {
                // Falls back to the platform's localized Cancel string when no cancel title is
                // configured.
                var cancelTitle = string.IsNullOrWhiteSpace(authRequestConfig.CancelTitle) ? Android.App.Application.Context.GetString(Android.Resource.String.Cancel) : authRequestConfig.CancelTitle;
                // Only strong biometrics are allowed, which lets the prompt accept a crypto
                // object.
                const int allowedAuthenticators = BiometricManager.Authenticators.BiometricStrong;

                var cryptoObject = _cryptoObjectHelper.BuildCryptoObject();
                // Each call builds a fresh crypto object, and the handler's predicate compares the
                // returned cipher with this one by reference.
                var authCallback = new MyAuthenticationHandlerWithCrypto(CryptoSettings, result => result.Cipher == cryptoObject.Cipher);

                var promptInfoBuilder = new BiometricPrompt.PromptInfo.Builder()
                    .SetTitle(authRequestConfig.Reason)
                    .SetAllowedAuthenticators(allowedAuthenticators);
                   
                // AndroidX needs either device credentials or a negative button. With credentials
                // allowed, the prompt offers the device PIN or pattern instead of a cancel button.
                if (authRequestConfig.AllowAlternativeAuthentication)
                {
                    promptInfoBuilder=promptInfoBuilder.SetDeviceCredentialAllowed(authRequestConfig.AllowAlternativeAuthentication);
                }
                else
                {
                    promptInfoBuilder=promptInfoBuilder.SetNegativeButtonText(cancelTitle);
                }

                var promptInfo = promptInfoBuilder.Build();

                // Prompt callbacks run on this single background thread, not on the UI thread.
                var executor = Executors.NewSingleThreadExecutor();
                using var dialog = new BiometricPrompt(
                    (FragmentActivity)CrossFingerprint.CurrentActivity!,
                    executor!,
                    authCallback);

                // Cancelling the token dismisses the prompt. The registration is disposed when the
                // method leaves, so a later cancel no longer touches it.
                await using var registration = cancellationToken.Register(() => dialog.CancelAuthentication());

                await Task.Delay(1);

                dialog.Authenticate(promptInfo, cryptoObject);

                var result = await authCallback.GetTask();

                return result;
            }
            catch (Exception ex)
            {
                var res = new FingerprintAuthenticationResult
                {
                    Status = FingerprintAuthenticationResultStatus.UnknownError,
                    ErrorMessage = ex.Message,
                };
                return res;
            }
        }
    }
}
