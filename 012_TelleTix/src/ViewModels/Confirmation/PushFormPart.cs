/*
 * Waits for a confirmation code delivered by push notification. Init subscribes to the push
 * message first, then runs the vendor check and the Push initiation in the background. Meanwhile,
 * if the PIN lock is on, the user must pass a fingerprint or PIN check. Pushed codes are stored by
 * confirmation id, so a code that arrived before the id was known is still picked up. Init then
 * waits until a code arrives or retrying stops, unsubscribes, and returns whether a code was
 * received.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.DevicePlatform;
using App.Core.Exceptions;
using App.Core.VendorChecks;
using App.Services;
using App.Utils.Extensions;
using IO.Swagger.Client;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Attributes;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Push.EventHandlers;
using TelleTix.Core.Security;
using TelleTix.Core.Tracking;
using TelleTix.ViewModels.PinLock;
using Xamarin.Forms;
using ViewModelNavigation = TelleTix.Core.Mvvm.ViewModelNavigation;

namespace TelleTix.ViewModels.Confirmation
{
    [InputViewTypeAttribite(typeof(Controls.Views.CompositeFormPartView))]
    public class PushFormPart : ConfirmationMethodFormPartBase, IDisposable
    {
        private readonly FingerprintService _fingerprint;
        private readonly VendorCheckHelper _vc;
        private bool _codeReceived;
        /// <summary>
        /// Holds every pushed code keyed by confirmation id, including other confirmations' ids, so
        /// a code that arrived early can be matched once Init knows its id.
        /// </summary>
        private readonly Dictionary<string, string> _confirmations;
        /// <summary>
        /// Completed once by OnCode. WaitForCode races it against the retry delay, so a code ends
        /// the wait at once.
        /// </summary>
        protected readonly TaskCompletionSource<bool> PushConfirmationTask;
        /// <summary>
        /// Cleared for good as soon as any retry interval is zero or less; once it is false, the
        /// wait loop ends.
        /// </summary>
        private bool _retryPossible = true;
        /// <summary>
        /// Set only while CheckFingerprint waits for a scan, so OnAppearing restarts a scanner that
        /// OnDisappearing suspended.
        /// </summary>
        private bool _startFingerprint;

        public PushFormPart(ConfirmationActionSource ds, VendorCheckHelper vc) : base(ds, null)
        {
            _confirmations = new Dictionary<string, string>();
            _vc = vc;
            Visible = false;
            AddField(new SectionHeaderField {Label = SR.Confirmation_Title_Confirmation});
            Answer = new InputField()
            {
                Label = SR.Confirmation_Push_Answer,
                Hint = SR.Confirmation_Push_Answer_Hint
            };
            Answer.Visible = true;
            // Read-only because the code is filled in from the push, not typed.
            Answer.ReadOnly = true;
            AddField(Answer);
            PushConfirmationTask = new TaskCompletionSource<bool>();
            _fingerprint = Resolver.Resolve<FingerprintService>();
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            if (_startFingerprint)
            {
                _fingerprint.Start();
            }
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();
            _fingerprint.Suspend();
        }

        private async Task CheckFingerprintOrPin()
        {
            // Without a PIN lock, no local check is made and Init goes straight on.
            if (!Resolver.Resolve<PinLockManager>().IsPinLockEnabled())
            {
                return;
            }
            
            var ok = await CheckFingerprint().ConfigureAwait(true);
            if (!ok)
            {
                ok = await CheckPin().ConfigureAwait(true);
            }

            if (!ok)
            {
                // Failing both checks aborts Init with an exception rather than returning false.
                throw new ViewModelInitException(null);
            }
        }

        private static async Task<bool> CheckPin()
        {
            var navigator = Resolver.Resolve<ViewModelNavigation>();    
            var tcs = new TaskCompletionSource<bool>();
            // The Check view model receives the completion source and sets the result; this call
            // waits until it does.
            await navigator.PushAsync<Check>((vm, p) => vm.SetTcs(tcs));
            return await tcs.Task.ConfigureAwait(false);
        }

        private async Task<bool> CheckFingerprint()
        {
            try
            {
                var mustAskFp = await ShouldAskFingerprint().ConfigureAwait(true);
                if (mustAskFp)
                {
                    _startFingerprint = true;
                    _fingerprint.Start();
                    var fpOk = (await _fingerprint.Result.ConfigureAwait(false)).Success;
                    if (fpOk)
                    {
                        return true;
                    }
                }
            }
            finally
            {
                // Cleared on every exit, exceptions included, so a later reappearing does not
                // restart the scanner.
                _startFingerprint = false;
            }

            return false;
        }

        private Task<bool> ShouldAskFingerprint()
        {
            return _fingerprint.IsAvailable();
        }

        public override async Task<bool> Init()
        {
            // Subscribing before initiation means a push sent while the request or the fingerprint
            // check is running is still recorded in _confirmations.
            SubscribeConfirmationEvents();
            // The server request runs at the same time as the fingerprint or PIN check, and its
            // result is awaited only after that check passes.
            var tInit = Task.Run(async () =>
            {
                var vc = await _vc.GetCheck(OperationId).ConfigureAwait(true);
                TalvoTorWebModelsVendorCheckModel vcModel = vc == null ? null : new TalvoTorWebModelsVendorCheckModel(vc.Type, vc.Data);
                return await Initiate(ConfirmationMethods.Push, vcModel).ConfigureAwait(false);
            });
            await CheckFingerprintOrPin().ConfigureAwait(true);
            var r = await tInit.ConfigureAwait(true);
            ConfirmationId = r.ConfirmationId;
            // A RetryMs of zero or less turns retrying off. WaitForCode then returns at once, and
            // Init returns true only if a stored code was already applied.
            _retryPossible &= r.RetryMs > 0;
            var alreadyGetConfirmation = _confirmations.GetValue(ConfirmationId.ToString());
            if (!string.IsNullOrEmpty(alreadyGetConfirmation))
            {
                OnCode(alreadyGetConfirmation);
            }

            // Example: RetryMs 30000 waits up to 30 s, and a push ends the wait earlier. If no
            // push comes, UpdateConfirmationDetails yields RetryMs 0, which clears _retryPossible
            // and ends the loop, so Init returns false.
            await WaitForCode(r.RetryMs).ConfigureAwait(true);
            var result = _codeReceived;
            UnsubscribeConfirmationEvents();
            return result;
        }

        private async Task WaitForCode(int delay)
        {
            while (WaitingForCode())
            {
                // Resumes after whichever finishes first: the delay or the completion set by
                // OnCode.
                await Task.WhenAny(Task.Delay(delay), PushConfirmationTask.Task).ConfigureAwait(false);
                if (WaitingForCode())
                {
                    var ar = await UpdateConfirmationDetails().ConfigureAwait(false);
                    // A null result falls back to a one-second delay.
                    delay = ar?.RetryMs ?? 1000;
                    _retryPossible &= (delay > 0);
                }
            }
        }

        private async Task<TalvoTorWebModelsConfirmationConfirmationInitiateResult> UpdateConfirmationDetails()
        {
            try
            {
                // The result carries RetryMs 0, so the caller stops retrying after this call.
                return new TalvoTorWebModelsConfirmationConfirmationInitiateResult { RetryMs = 0 };
            }
            catch (ApiException)
            {
                _retryPossible = false;
            }
            catch (System.Exception ex)
            {
                Tracker.Report(ex);
            }

            return null;
        }

        private bool WaitingForCode()
        {
            if (_codeReceived)
            {
                return false;
            }
            if (!_retryPossible)
            {
                return false;
            }
            return true;
        }

        private void UnsubscribeConfirmationEvents()
        {
            MessagingCenter.Instance.Unsubscribe<PushConfirmationPushNotificationHandler, PushConfirmationPushNotificationHandler.PushConfirmationData>(this, "PushConfirmationEventHandler_ConfirmationEvent");
        }

        private void SubscribeConfirmationEvents()
        {
            MessagingCenter.Instance.Subscribe<PushConfirmationPushNotificationHandler, PushConfirmationPushNotificationHandler.PushConfirmationData>(this, "PushConfirmationEventHandler_ConfirmationEvent", OnPush);
        }

        public void Dispose()
        {
            UnsubscribeConfirmationEvents();
        }

        private void OnPush(PushConfirmationPushNotificationHandler sn, PushConfirmationPushNotificationHandler.PushConfirmationData pn)
        {
            var currentId = ConfirmationId.ToString();
            // Stored before the id check, so codes for a confirmation whose id is not yet known
            // are kept.
            _confirmations[pn.Id] = pn.Code;
            if (pn.Id != currentId)
            {
                return;
            }
            // Any push for the current id ends the subscription, even one without a code.
            UnsubscribeConfirmationEvents();
            if (!string.IsNullOrEmpty(pn.Code))
            {
                OnCode(pn.Code);
            }
        }

        private void OnCode(string code)
        {
            // Guards the single completion. SetResult on an already completed TaskCompletionSource
            // throws, and a code can come both from the store and from a push.
            if (_codeReceived)
            {
                return;
            }
            _codeReceived = true;
            Answer.Value = code;
            PushConfirmationTask.SetResult(true);
        }
    }
}
