using System;
using System.Threading.Tasks;
using Api.Core;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Logging;
using TelleTix.Core.Security;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Settings.Parts
{
    /// <summary>
    /// Sets a new PIN: it is entered (its length chosen on the slider, 4, 6 or 8 digits), then
    /// repeated. When both agree the PIN is stored, the lock is switched on and the success
    /// callbacks run; when they differ the user starts over.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class PinLock : FormViewModelBase
    {
        private readonly PinLockManager _pinLock;
        private readonly PinControlField _pin;
        private string _first;

        public PinLock(PinLockManager pinLock)
        {
            _pinLock = pinLock;
            Title = SR.Settings_Main_ChangePin;
            MainActionVisible = false;

            _pin = new PinControlField
            {
                Label = SR.Login_SetPin_SpecifyPin,
                Length = PinLockManager.DefaultPinLength,
                CanSetLength = true,
            };
            _pin.OnComplete += OnPinComplete;
            AddField(_pin);
        }

        private async void OnPinComplete(object sender, EventArgs e)
        {
            try
            {
                await Next().ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
        }

        private async Task Next()
        {
            var value = _pin.Value;
            if (_first == null)
            {
                // First entry: keep it and ask for it again at the chosen length.
                _first = value;
                _pin.CanSetLength = false;
                _pin.Label = SR.Settings_PinLock_PinConfirm;
                _pin.Value = null;
                return;
            }

            if (value != _first)
            {
                Dialogs.ToastError(SR.Settings_PinLock_ConfirmationDiffer);
                _first = null;
                _pin.Value = null;
                _pin.Label = SR.Login_SetPin_SpecifyPin;
                _pin.CanSetLength = true;
                return;
            }

            _pin.Enabled = false;
            _pinLock.SetPin(value);
            _pinLock.SetEnabled(true);
            // The new PIN unlocks the app from now on, fingerprint included once it is allowed.
            _pinLock.ForcePinToAllowFingerpint = false;
            _pinLock.OnUnlock();

            Logger.Info(this, "PIN set");

            await Navigation.RemoveAsync(this).ConfigureAwait(true);
            await GetSuccessCallback().ConfigureAwait(false);
        }

        protected override Task SubmitAction()
        {
            return Task.CompletedTask;
        }
    }
}
