/*
 * Turns AndroidX biometric prompt callbacks and a dialog button click into one awaitable
 * FingerprintAuthenticationResult. A caller creates a handler, passes it to the prompt, then
 * awaits GetTask. Whichever of success, error or click arrives first completes the task, and later
 * callbacks are ignored. OnAuthenticationFailed is not overridden, so a rejected finger leaves the
 * task pending while the prompt stays open.
 */
using Android.Content;
using AndroidX.Biometric;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;
using TelleTix.Core.Logging;

namespace App.Droid
{
    public class MyAuthenticationHandler : BiometricPrompt.AuthenticationCallback,Android.Content.IDialogInterfaceOnClickListener
    {
        private readonly TaskCompletionSource<FingerprintAuthenticationResult> _taskCompletionSource;

        public MyAuthenticationHandler()
        {
            _taskCompletionSource = new TaskCompletionSource<FingerprintAuthenticationResult>();
        }

        public Task<FingerprintAuthenticationResult> GetTask()
        {
            return _taskCompletionSource.Task;
        }

        /// <summary>
        /// Completes the task only while it is still pending, because a second SetResult would
        /// throw. A late error after success, or a click after an error, is dropped.
        /// </summary>
        private void SetResultSafe(FingerprintAuthenticationResult result)
        {
            if (!_taskCompletionSource.Task.IsCanceled
                && !_taskCompletionSource.Task.IsCompleted
                && !_taskCompletionSource.Task.IsFaulted)
            {
                _taskCompletionSource.SetResult(result);
            }
        }

        public override void OnAuthenticationSucceeded(BiometricPrompt.AuthenticationResult result)
        {
            base.OnAuthenticationSucceeded(result);
            var res = new FingerprintAuthenticationResult
            {
                Status = FingerprintAuthenticationResultStatus.Succeeded
            };
            SetResultSafe(res);
        }
        
        /// <summary>
        /// Every error yields Failed with the platform message unless its code is remapped below; a
        /// null message becomes an empty string.
        /// </summary>
        public override void OnAuthenticationError(int errorCode, Java.Lang.ICharSequence errString)
        {
            Logger.Info(this, $"OnAuthenticationError errorCode={errorCode} error={errString}");
            base.OnAuthenticationError(errorCode, errString);
            var errorMsg = errString != null ? errString.ToString() : string.Empty;
            
            var res = new FingerprintAuthenticationResult
            {
                Status = FingerprintAuthenticationResultStatus.Failed,
                ErrorMessage = errorMsg
            };

            // Lockout maps to TooManyAttempts, and system cancel, user cancel and the negative
            // button all map to Canceled. For example, tapping the negative button arrives as
            // ErrorNegativeButton and gives Canceled.
            switch (errorCode)
            {
                case BiometricPrompt.ErrorLockout:
                    res.Status = FingerprintAuthenticationResultStatus.TooManyAttempts;
                    break;

                case BiometricPrompt.ErrorCanceled:
                case BiometricPrompt.ErrorUserCanceled:
                case BiometricPrompt.ErrorNegativeButton:
                    res.Status = FingerprintAuthenticationResultStatus.Canceled;
                    break;
            }

            SetResultSafe(res);
        }

        /// <summary>
        /// Any dialog button click counts as a cancel, whichever button was pressed.
        /// </summary>
        public void OnClick(IDialogInterface dialog, int which)
        {
            var res = new FingerprintAuthenticationResult
            {
                Status = FingerprintAuthenticationResultStatus.Canceled
            };

            SetResultSafe(res);
        }
    }
}
