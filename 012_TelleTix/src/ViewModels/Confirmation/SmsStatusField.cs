/*
 * Shows the delivery state of a sent SMS and lets the user resend it. StartPollingForStatus runs a
 * background loop that fetches the status for SmsId and updates the status row, image and resend
 * button. It also starts a half-second timer that counts down until resending is allowed. The
 * shared _polling flag stops both the loop and the timer: disappearing clears it, reappearing
 * restarts polling, and a resend restarts polling if a final state had stopped it. The resend
 * button and the status hint both act on _recentStatus, the latest fetched status.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Security;
using TelleTix.Core.Tracking;
using TelleTix.ViewModels.PinLock;
using Xamarin.Forms;
using FormFields = TelleTix.Controls.Models.FormFields;
using ImageHelper = TelleTix.ImageHelper;

namespace TelleTix.ViewModels.Confirmation;

[InputViewTypeAttribite(typeof(Controls.Views.CompositeFormPartView))]
public class SmsStatusField : CompositeFormPart
{
    private readonly FormFields.ImageDisplayField _image;
    private readonly SubmitButtonExt _resendBtn;
    private readonly FormFields.HintTappableOneRowTextDisplayField _status;
    private string smsId;

    public string SmsId
    {
        get => smsId;
        set => SetProperty(ref smsId, value);
    }

    /// <summary>
    /// Read by the background loop and the timer; setting it to false ends both after their current
    /// pass.
    /// </summary>
    private bool _polling = true;
    /// <summary>
    /// Keeps only one countdown timer running across poll passes.
    /// </summary>
    private bool _timerRunning;
    /// <summary>
    /// UTC moment when resending becomes allowed; the timer derives the remaining seconds from it.
    /// </summary>
    private DateTime _resendTime;
    private TalvoTorWebModelsConfirmationSmsStatusModel _recentStatus;
    private readonly ConfirmationActionSource _ds;
    /// <summary>
    /// Set on the first disappearing, so OnAppearing restarts polling only for a part that was
    /// shown and then left, not on first display.
    /// </summary>
    private bool _disappearedUnsubscribed;

    public SmsStatusField(ConfirmationActionSource ds)
    {
        _ds = ds;
        _image = new FormFields.ImageDisplayField
        {
            Visible = false,
            Height = 50,
        };
        AddField(_image);

        _resendBtn = new SubmitButtonExt
        {
            BackgroundColor = GuiHelper.Colors.FabNormalColor,
            TextColor = GuiHelper.Colors.FabIconColor,
            Visible = false,
            Enabled = false,
            Text = SR.Confirmation_Sms_Resend,
            Command = new ApiCallCommand(async () =>
            {
                // The flag is checked on click, so a tap does nothing unless the latest status or
                // the countdown marked the SMS resendable.
                if (_recentStatus.Resendable)
                {
                    await _ds.ResendSms(SmsId).ConfigureAwait(true);
                    UserDialogsHelper.Toast(SR.Confirmation_Sms_Resent);
                    if (!_polling)
                    {
                        _polling = true;
                        StartPollingForStatus();
                    }
                }
            })
        };
        AddField(_resendBtn);

        _status = new FormFields.HintTappableOneRowTextDisplayField
        {
            Label = SR.Confirmation_Title_SmsStatus,
            Visible = false,
            HintTapCommand = new ApiCallCommand(async () =>
            {
                // The message prefers the instruction, then the details, then the bare status.
                var message = _recentStatus.StatusInstruction ?? _recentStatus.StatusDetails ?? _recentStatus.Status;
                if (_recentStatus.Resendable)
                {
                    // For a resendable SMS the message becomes a yes/no question; with no status
                    // text, only the question is asked.
                    message = string.IsNullOrEmpty(message)
                        ? SR.Confirmation_Sms_DoYouWantToResend
                        : message + "\n\n" + SR.Confirmation_Sms_DoYouWantToResend;
                    if (await UserDialogsHelper.Confirm(message, null, null).ConfigureAwait(false))
                    {
                        await _ds.ResendSms(SmsId).ConfigureAwait(false);
                        UserDialogsHelper.Toast(SR.Confirmation_Sms_Resent);
                        // Disabled right after resending; the next poll or timer tick sets it
                        // again from the new status.
                        _resendBtn.Enabled = false;
                        if (!_polling)
                        {
                            _polling = true;
                            StartPollingForStatus();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(message))
                {
                    await UserDialogsHelper.Alert(message).ConfigureAwait(false);
                }
            })
        };
        AddField(_status);
    }

    private string GetResendBtnText(int? sec)
    {
        // A null sec compares false, so null and zero both give the plain label; 30 gives the
        // label plus the formatted countdown in brackets.
        if (sec > 0)
        {
            return SR.Confirmation_Sms_Resend + " (" + string.Format(SR.Confirmation_Sms_ResendIn, sec) + ")";
        }

        return SR.Confirmation_Sms_Resend;
    }

    public override void OnAppearing()
    {
        base.OnAppearing();
        if (!_polling && _disappearedUnsubscribed)
        {
            _polling = true;
            StartPollingForStatus();
        }
    }

    public override void OnDisappearing()
    {
        _disappearedUnsubscribed = true;
        _polling = false;
        base.OnDisappearing();
    }

    public void StartPollingForStatus()
    {
        Task.Run(async () =>
        {
            while (_polling)
            {
                try
                {
                    _recentStatus = await _ds.GetSmsStatus(SmsId).ConfigureAwait(false);
                    // Zero or a negative count means resending is allowed now. A null count is
                    // left null and does not mark the SMS resendable.
                    if (_recentStatus.UntilResendableSeconds <= 0)
                    {
                        _recentStatus.UntilResendableSeconds = 0;
                        _recentStatus.Resendable = true;
                    }

                    // Example: 42 seconds left gives now plus 42 s; otherwise the resend time is
                    // now.
                    _resendTime = _recentStatus.UntilResendableSeconds > 0
                        ? DateTime.UtcNow.Add(TimeSpan.FromSeconds((int)_recentStatus.UntilResendableSeconds))
                        : DateTime.UtcNow;
                    // A final state hides the button and ends the loop, and the timer stops on its
                    // next tick.
                    if (_recentStatus.IsFinalState)
                    {
                        _resendBtn.Visible = false;
                        _polling = false;
                    }
                    else
                    {
                        _resendBtn.Text = GetResendBtnText(_recentStatus.UntilResendableSeconds);
                        _resendBtn.Enabled = _recentStatus.Resendable;
                        if (_recentStatus.UntilResendableSeconds != null)
                        {
                            _resendBtn.Visible = true;
                            // Device.StartTimer keeps calling the callback every 500 ms while it
                            // returns true.
                            if (!_timerRunning)
                            {
                                _timerRunning = true;
                                Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                                {
                                    if (_polling)
                                    {
                                        // Remaining time is truncated to whole seconds and clamped
                                        // at zero: 7.6 s shows 7, and a time already past shows 0
                                        // and enables the button.
                                        var resendSec = (int)_resendTime.Subtract(DateTime.UtcNow).TotalSeconds;
                                        resendSec = resendSec > 0 ? resendSec : 0;
                                        Device.BeginInvokeOnMainThread(() =>
                                        {
                                            if (resendSec == 0)
                                            {
                                                _recentStatus.Resendable = true;
                                            }

                                            _resendBtn.Enabled = resendSec == 0;
                                            _resendBtn.Text = GetResendBtnText(resendSec);
                                        });
                                        return true;
                                    }
                                    _timerRunning = false;
                                    return false;
                                });
                            }
                        }
                        else
                        {
                            _resendBtn.Visible = false;
                        }
                    }

                    // The image is shown only for transport type 5, and only when a source has
                    // been set.
                    _image.Visible = _recentStatus.LastTransportType == 5 && _image.Source != null;
                    if (!string.IsNullOrEmpty(_recentStatus.Status))
                    {
                        _status.Value = _recentStatus.Status;
                        _status.Hint = _recentStatus.StatusDetails ?? SR.Confirmation_Sms_Details;
                        _status.Visible = true;
                    }
                    else
                    {
                        _status.Value = null;
                        _status.Hint = null;
                        _status.Visible = false;
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged and the loop continues, keeping the previous
                    // _recentStatus.
                    Logger.Exception(this, ex);
                }

                //Wait for resend availability
                if (_polling)
                {
                    const int pollingDelay = 5;
                    // Waits the seconds left until resend, capped at five. With 3 s left it waits
                    // 3000 ms; with 12 s left or no count it waits 5000 ms. If no status was ever
                    // fetched, ?. gives the five-second default.
                    var time = _recentStatus?.UntilResendableSeconds > 0 ? (int)_recentStatus.UntilResendableSeconds : pollingDelay;
                    await Task.Delay(Math.Min(time, pollingDelay) * 1000).ConfigureAwait(false);
                }
            }
        });
    }
}
