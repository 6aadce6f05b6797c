using System;
using System.Threading.Tasks;
using Api.Core;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Logging;
using TelleTix.Core.Security;
using TelleTix.Pages;

namespace TelleTix.ViewModels.PinLock
{
    /// <summary>
    /// Confirms the current PIN before a protected step (changing or switching off the lock, an
    /// operation confirmed by PIN). A right PIN closes the page and reports success to the success
    /// callbacks and to the waiting task; leaving the page otherwise reports failure. Wrong entries
    /// count against the lock's attempts as on the lock screen.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Check : FormViewModelBase
    {
        private readonly PinLockManager _pinLock;
        private readonly PinControlField _pin;
        private TaskCompletionSource<bool> _tcs;

        public Check(PinLockManager pinLock)
        {
            _pinLock = pinLock;
            Title = SR.PinLock_Check_Title;
            MainActionVisible = false;

            _pin = new PinControlField
            {
                Label = SR.PinLock_Check_ConfirmCurrentPin,
                Length = pinLock.GetPinLength(),
            };
            _pin.OnComplete += OnPinComplete;
            AddField(_pin);
        }

        public void SetTcs(TaskCompletionSource<bool> tcs)
        {
            _tcs = tcs;
        }

        private async void OnPinComplete(object sender, EventArgs e)
        {
            try
            {
                await Verify(_pin.Value).ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
        }

        private async Task Verify(string value)
        {
            if (!_pinLock.IsPinValid(value))
            {
                _pinLock.OnFail();
                _pin.Value = null;
                Dialogs.ToastError(SR.PinLock_InvalidPin);

                // Out of attempts: the check fails as if the page were left.
                if (_pinLock.GetRemainingAttempts() <= 0)
                {
                    _tcs?.TrySetResult(false);
                    await Navigation.RemoveAsync(this).ConfigureAwait(false);
                }
                return;
            }

            _pin.Enabled = false;
            _pinLock.OnUnlock();
            _tcs?.TrySetResult(true);
            await Navigation.RemoveAsync(this).ConfigureAwait(true);
            await GetSuccessCallback().ConfigureAwait(false);
        }

        public override void OnDetached()
        {
            base.OnDetached();
            _tcs?.TrySetResult(false);
        }

        protected override Task SubmitAction()
        {
            return Task.CompletedTask;
        }
    }
}
