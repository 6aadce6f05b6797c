/*
 * Runs fingerprint authentication as a small state machine and exposes the outcome as one Task
 * that completes only once. Start moves New or Suspended to Started and loops prompting until a
 * final answer or a state change. Suspend cancels the current prompt but allows a later Start to
 * prompt again with a fresh token. Stop completes Result as cancelled and ends prompting for good.
 * Errors are reported to the tracker, not thrown to the caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;
using Resx;
using TelleTix.Core.Logging;
using TelleTix.Core.Tracking;
using TelleTix.Extensions;

namespace App.Services;

/// <summary>
/// Outcome carried by Result: success, a user cancel or stop, or a failure with a localized message
/// for the user.
/// </summary>
public class FingerprintAuthResult
{
    public FingerprintAuthResult(bool s, string msg = null) {
        Success = s; UserMessage = msg;
    }
    public bool Success { get; set; }
    public bool Cancelled { get; set; }
    public string UserMessage { get; set; }
}

public class FingerprintService
{
    private enum State
    {
        New,
        Stopped,
        Started,
        Suspended
    }
    private State _state;
    private CancellationTokenSource _fingerprintCancellationTokenSource;

    /// <summary>
    /// Completed at most once through SetResult, so whichever of success, failure or Stop comes
    /// first decides Result.
    /// </summary>
    private readonly TaskCompletionSource<FingerprintAuthResult> _result;
    private readonly IFingerprint _fingerprint;

    public FingerprintService(IFingerprint fingerprint) {
        _fingerprint=fingerprint;
        _result=new TaskCompletionSource<FingerprintAuthResult>();
        Result=_result.Task;
        _state=State.New;
        _fingerprintCancellationTokenSource=new CancellationTokenSource();
    }

    public Task<FingerprintAuthResult> Result { get;}

    public Task<bool> IsAvailable() {
        return _fingerprint.FingerprintAvailable();
    }

    /// <summary>
    /// Sets Result before cancelling the token, so the cancelled prompt finds the token cancelled
    /// and leaves the cancelled result as the final one. Stopping from New also completes Result.
    /// </summary>
    public void Stop() {
        if(_state!=State.Stopped) {
            _state=State.Stopped;
            SetResult(new FingerprintAuthResult(false) {Cancelled=true});
            _fingerprintCancellationTokenSource?.Cancel();
        }
    }

    /// <summary>
    /// The fresh source is installed before the old one is cancelled, so a later Start never reuses
    /// a cancelled token.
    /// </summary>
    public void Suspend() {
        if(_state==State.Started) {
            _state=State.Suspended;
            var ct=_fingerprintCancellationTokenSource;
            _fingerprintCancellationTokenSource=new CancellationTokenSource();
            ct?.Cancel();
        }
    }

    /// <summary>
    /// async void, so callers cannot await it; they observe Result instead. Calling it again while
    /// Started or after Stop does nothing.
    /// </summary>
    public async void Start() {
        try {
            switch( _state ) {
                case State.New:
                case State.Suspended:
                    _state=State.Started;
                    await RequireImpl().ConfigureAwait(false);
                    // After a Suspend, RequireImpl returns without a result, and this await waits
                    // until a later Start or Stop completes Result.
                    await _result.Task.ConfigureAwait(false);
                    break;
                case State.Stopped:
                case State.Started:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        catch (Exception e)
        {
            Tracker.Report(e);
        }
    }

    private void SetResult(FingerprintAuthResult res) {
        if( !_result.Task.IsCompleted ) { _result.SetResult(res); }
    }

    private async Task RequireImpl() {
        try
        {
            // Each pass re-reads the state and token, so Suspend or Stop ends the loop after the
            // current prompt returns.
            while(_state==State.Started) {
                var cfg=new AuthenticationRequestConfiguration(null,SR.Push_Fingerprint_Intro) {
                    CancelTitle=SR.PinLock_Fingerprint_Cancel,
                    AllowAlternativeAuthentication=false
                };
                var token=_fingerprintCancellationTokenSource.Token;
                var result=await _fingerprint.AuthenticateAsync(cfg,token).ConfigureAwait(true);
                if(result.Authenticated) {
                    SetResult(new FingerprintAuthResult(true));
                    return;
                }
                Logger.Info(this,$"CrossFingerprint status={result.Status} error={result.ErrorMessage}");
                switch(result.Status) {
                    // Succeeded appears here only when Authenticated was false, so it is treated
                    // as a failure along with fallback and unavailable.
                    case FingerprintAuthenticationResultStatus.Succeeded:
                    case FingerprintAuthenticationResultStatus.FallbackRequested:
                    case FingerprintAuthenticationResultStatus.NotAvailable:
                        SetResult(new FingerprintAuthResult(false, SR.Push_Fingerprint_FailedToConfirmFingerprint));
                        return;
                    case FingerprintAuthenticationResultStatus.TooManyAttempts:
                        SetResult(new FingerprintAuthResult(false, SR.Push_Fingerprint_TooManyAttempts));
                        return;
                    case FingerprintAuthenticationResultStatus.Canceled:
                    case FingerprintAuthenticationResultStatus.Denied:
                        // A prompt cancelled by Suspend or Stop leaves Result to them.
                        if(token.IsCancellationRequested) return;
                        SetResult(new FingerprintAuthResult(false) {Cancelled=true});
                        return;
                    default: throw new ArgumentOutOfRangeException();
                    // Unknown, Failed and UnknownError fall through to another prompt, so a
                    // misread finger simply retries.
                    case FingerprintAuthenticationResultStatus.Unknown: break;
                    case FingerprintAuthenticationResultStatus.Failed: break;
                    case FingerprintAuthenticationResultStatus.UnknownError: break;
                }
            }
        }
        catch(Exception e) {
            Tracker.Report(e);
        }
    }
}
