/*
 * Drives a hidden SMS confirmation section. Init sends the app hash key with the confirmation
 * request, sizes the answer field and its digit pattern from the returned answer length, then
 * starts a background status poll and the SMS listener. The poll loop updates the shared
 * _recentStatus, the resend deadline, the status row and the image, while a 500 ms timer refreshes
 * the resend button's countdown between polls. The resend button and the status hint both read
 * _recentStatus and restart polling after a resend. OnSms takes SMS messages from the messaging
 * center, offers the extracted code to the user and submits the form, and the appearing,
 * disappearing and Dispose handlers stop or resume polling and the subscription through the
 * _polling and _subscribed flags.
 */
using System;
using System.Threading.Tasks;
using Api.Portable.Core;
using App.Core.Sms;
using App.Core.Validation;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Controls.Views;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Sms;
using TelleTix.Services;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Confirmation
{
    [InputViewTypeAttribite(typeof(CompositeFormPartView))]
    public class SmsFormPart : ConfirmationMethodFormPartBase, IDisposable
    {
        private readonly ConfirmationActionSource _ds;
        private readonly IMessagingCenter _mc;
        private readonly ConfirmableFormViewModel _vm;
        private readonly LabelField _smsComissionWarning;
        private readonly ImageDisplayField _image;
        private readonly SubmitButtonExt _resendBtn;
        private readonly HintTappableOneRowTextDisplayField _status;

        private string smsId;
        /// <summary>
        /// Starts true. The poll loop and the countdown timer both check it, so setting it false
        /// stops each of them after its current pass.
        /// </summary>
        private bool _polling = true;
        /// <summary>
        /// Prevents a second countdown timer from starting; the timer clears it when it stops
        /// itself.
        /// </summary>
        private bool _timerRunning;
        /// <summary>
        /// UTC moment at which resending becomes allowed. Each poll recomputes it and the countdown
        /// timer reads it.
        /// </summary>
        private DateTime _resendTime;
        /// <summary>
        /// Latest server status, shared by the poll loop, the timer and both commands; null until
        /// the first poll succeeds.
        /// </summary>
        private TalvoTorWebModelsConfirmationSmsStatusModel _recentStatus;
        /// <summary>
        /// Set only when OnDisappearing removed a live subscription; OnAppearing requires it before
        /// resubscribing or restarting polling.
        /// </summary>
        private bool _disappearedUnsubscribed;
        private bool _subscribed;

        /// <summary>
        /// Kept as a field so that Init can replace its pattern once the server reports the answer
        /// length.
        /// </summary>
        private RegexValidator _answerValidator;
        private TalvoTorWebModelsConfirmationConfirmationInitiateResult _details;

        public OneRowTextDisplayField Challenge { get; set; }

        public SmsFormPart(ConfirmationActionSource ds, IMessagingCenter mc, ConfirmableFormViewModel vm)
            : base(ds, null)
        {
            _ds = ds;
            _mc = mc;
            _vm = vm;

            _smsComissionWarning = new LabelField() { Visible = false };
            _image = new ImageDisplayField() { Visible = false, Height = 50 };

            Visible = false;

            AddField(new SectionHeaderField()
            {
                Label = SR.Confirmation_Title_SmsConfirmation
            });

            Challenge = new OneRowTextDisplayField()
            {
                Label = SR.Confirmation_Sms_Challenge
            };
            AddField(Challenge);

            Answer = new SmsOtpInputField
            {
                Label = SR.Confirmation_Sms_Answer,
                KeyboardType = Keyboard.Numeric
            };

            // Accepts any run of digits until Init narrows the pattern to an exact count.
            _answerValidator = new RegexValidator("^([0-9])+$", SR.Validation_IncorrectValue, true);

            Answer.SetValidator(_answerValidator);

            AddField(Answer);

            AddField(_smsComissionWarning);
            AddField(_image);

            // Hidden and disabled until a poll reports a resend countdown.
            _resendBtn = new SubmitButtonExt()
            {
                BackgroundColor = Color.Transparent,
                EnabledBorderColor = GuiHelper.Colors.FormSubmitButtonBackground,
                DisabledBorderColor = GuiHelper.Colors.FormSubmitButtonBackground.MultiplyAlpha(0.5),
                TextColor = GuiHelper.Colors.FabNormalColor,
                Visible = false,
                Enabled = false,
                Text = SR.Confirmation_Sms_Resend,
                Command = new ApiCallCommand(async () =>
                {
                    // Resends only when the latest status allows it, then restarts the poll loop
                    // if it had stopped, for example after a final state.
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

            _status = new HintTappableOneRowTextDisplayField
            {
                Label = SR.Confirmation_Title_SmsStatus,
                Visible = false,
                HintTapCommand = new ApiCallCommand(async () =>
                {
                    // The instruction takes precedence over the details. When resending is
                    // allowed, the resend question is appended after a blank line, or used alone
                    // when there is no text.
                    var msg = _recentStatus.StatusInstruction ?? _recentStatus.StatusDetails;
                    if (_recentStatus.Resendable)
                    {
                        msg = string.IsNullOrEmpty(msg)
                            ? SR.Confirmation_Sms_DoYouWantToResend
                            : msg + "\n\n" + SR.Confirmation_Sms_DoYouWantToResend;
                        if (await UserDialogsHelper.Confirm(msg).ConfigureAwait(false))
                        {
                            await _ds.ResendSms(SmsId).ConfigureAwait(false);

                            UserDialogsHelper.Toast(SR.Confirmation_Sms_Resent);

                            // The next poll or timer tick enables the button again once the
                            // countdown reaches zero.
                            _resendBtn.Enabled = false;
                            if (!_polling)
                            {
                                _polling = true;
                                StartPollingForStatus();
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(msg))
                    {
                        await UserDialogsHelper.Alert(msg).ConfigureAwait(false);
                    }
                })
            };
            AddField(_status);
        }

        public string SmsComission
        {
            set
            {
                // The commission is formatted into the warning template and the warning is shown;
                // the property has no getter.
                var comission = string.Format(SR.Confirmation_SmsComissionWarningTemplate, value);
                _smsComissionWarning.Label = comission;
                _smsComissionWarning.Visible = true;
            }
        }

        public string SmsId
        {
            get { return smsId; }
            set
            {
                SetProperty(ref smsId, value);
            }
        }

        public override async Task<bool> Init()
        {
            // Subscribes before the network call, so an SMS that arrives during Initiate reaches
            // OnSms, which ignores it until _details is set below.
            SubscribeConfirmationEvents();

            if (PushRegIdSent)
                Answer.Hint = SR.Confirmation_Sms_Answer_HintEnum;

            string hashKey = null;
            hashKey = AppHashKeyHelper.GetAppHashKey();

            var res = await Initiate(ConfirmationMethods.Sms, null, hashKey).ConfigureAwait(true);
            _details = res;

            // Answer lengths of 5 or more use a separate template; for example, a length of 6
            // fills the five-and-more template with 6.
            Answer.Placeholder =
                string.Format(res.AnswerLength >= 5 ? SR.Confirmation_Sms_Answer_PlaceholderTemplate5AndMore : SR.Confirmation_Sms_Answer_PlaceholderTemplate, res.AnswerLength);

            Answer.MaxLength = res.AnswerLength;
            _image.Source = ImageHelper.Confirmation.GetCallPassword(res.AnswerLength);
            // Doubled braces in the interpolated string yield literal braces, so an answer length
            // of 6 produces the pattern ^\d{6}$.
            _answerValidator.SetRegex($"^\\d{{{res.AnswerLength}}}$");
            Challenge.Value = res.Challenge;
            SmsId = res.SmsId;
            ConfirmationId = res.ConfirmationId;

            // Starts after SmsId is assigned, because every poll queries status by SmsId.
            StartPollingForStatus();

            SetFocusOnAnswer();

            Resolver.Resolve<ISmsListener>().Start();

            return true;
        }

        private string GetResendBtnText(int? sec)
        {
            // Appends the countdown only for positive seconds. Null or zero leaves just the resend
            // label, because the lifted comparison with null is false.
            return SR.Confirmation_Sms_Resend + (sec > 0 ? " (" + string.Format(SR.Confirmation_Sms_ResendIn, sec) + ")" : null);
        }

        private void StartPollingForStatus()
        {
            // Runs on a thread-pool task. Each pass fetches the status, updates the fields, then
            // waits before the next pass while _polling stays true.
            Task.Run(async () =>
            {
                while (_polling)
                {
                    try
                    {
                        var res = await _ds.GetSmsStatus(SmsId).ConfigureAwait(false);
                        _recentStatus = res;
                        // A zero or negative countdown becomes zero and is treated as resendable.
                        // A null countdown stays null, which sets the deadline to now and hides
                        // the button.
                        if (_recentStatus.UntilResendableSeconds <= 0)
                        {
                            _recentStatus.UntilResendableSeconds = 0;
                            _recentStatus.Resendable = true;
                        }
                        _resendTime = _recentStatus.UntilResendableSeconds > 0
                            ? DateTime.UtcNow.Add(TimeSpan.FromSeconds(_recentStatus.UntilResendableSeconds.Value))
                            : DateTime.UtcNow;

                        // A final state hides the button and ends the loop after this pass.
                        if (_recentStatus.IsFinalState)
                        {
                            _resendBtn.Visible = false;
                            _polling = false;
                        }
                        else
                        {
                            _resendBtn.Text = GetResendBtnText(_recentStatus.UntilResendableSeconds);
                            _resendBtn.Enabled = _recentStatus.Resendable;
                            if (_recentStatus.UntilResendableSeconds.HasValue)
                            {
                                _resendBtn.Visible = true;

                                // Only one timer runs. It recomputes the remaining seconds from
                                // _resendTime on every tick instead of counting down, so a newer
                                // poll's deadline takes effect on the next tick; a deadline 30.4 s
                                // away shows 30.
                                if (!_timerRunning)
                                {
                                    _timerRunning = true;
                                    Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                                    {
                                        if (_polling)
                                        {
                                            var resendSec = (int)_resendTime.Subtract(DateTime.UtcNow).TotalSeconds;

                                            resendSec = resendSec > 0 ? resendSec : 0;

                                            // Changes to the button and to the resendable flag are
                                            // made on the main thread.
                                            Device.BeginInvokeOnMainThread(() =>
                                            {
                                                if (resendSec == 0)
                                                {
                                                    _recentStatus.Resendable = true;
                                                }
                                                _resendBtn.Enabled = (resendSec == 0);
                                                _resendBtn.Text = GetResendBtnText(resendSec);
                                            });

                                            return true;
                                        }
                                        else
                                        {
                                            _timerRunning = false;
                                            return false;
                                        }
                                    });
                                }
                            }
                            else
                            {
                                _resendBtn.Visible = false;
                            }
                        }

                        // The image is shown only when the last transport type is 5 and Init
                        // produced an image for the answer length.
                        _image.Visible = _recentStatus.LastTransportType == 5 && _image.Source != null;

                        // An empty status hides the row and clears its value and hint; otherwise
                        // the details, or a default text, become the tappable hint.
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
                        // Errors are logged and the loop continues, so a failed request is retried
                        // after the delay.
                        Logger.Exception(this, ex);
                    }

                    if (_polling)
                    {
                        // Waits for the remaining countdown, capped at 5 s, or for 5 s when there
                        // is no status or countdown. For example, 3 s left waits 3 s and 40 s left
                        // waits 5 s.
                        var pollingSec = _recentStatus?.UntilResendableSeconds > 0 ? _recentStatus.UntilResendableSeconds.Value : 5;
                        await Task.Delay(((pollingSec > 5) ? 5 : pollingSec) * 1000).ConfigureAwait(false);
                    }
                }
            });
        }

        private async void OnSms(PushSmsReadNotifier sn, SmsMessage sms)
        {
            // Messages that arrive before Initiate returns are dropped, because the expected code
            // length is not yet known.
            if (_details == null)
            {
                return;
            }

            // Unsubscribes while the dialog is open, so a further message cannot open a second
            // prompt.
            UnsubscribeConfirmationEvents();

            var code = sms.GetConfirmationCode(_details.AnswerLength);

            bool confirm = false;

            if (!string.IsNullOrEmpty(code))
            {
                confirm = await UserDialogsHelper.Confirm(string.Format(SR.ConfirmOperationWithCode, code)).ConfigureAwait(true);
            }

            if (confirm)
            {
                // On the main thread, Answer is set first and the main action runs 50 ms later, so
                // the action sees the code.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    Answer.Value = code;
                    await Task.Delay(50).ConfigureAwait(true);

                    _vm.MainActionCommand?.Execute(null);
                });
            }
            else
            {
                // A declined code, or an SMS with no code, restores the subscription so that a
                // later message is still handled.
                SubscribeConfirmationEvents();
            }
        }

        protected void UnsubscribeConfirmationEvents()
        {
            // The message name must match the one used in SubscribeConfirmationEvents, or the
            // subscription stays active.
            _mc.Unsubscribe<PushSmsReadNotifier, SmsMessage>(this, "PushSmsReadNotifier_SmsReadEvent");
            _subscribed = false;
        }

        protected void SubscribeConfirmationEvents()
        {
            _mc.Subscribe<PushSmsReadNotifier, SmsMessage>(this, "PushSmsReadNotifier_SmsReadEvent", OnSms);
            _subscribed = true;
        }

        public void Dispose()
        {
            // Removes the SMS subscription and stops the poll loop and countdown timer after their
            // current pass.
            UnsubscribeConfirmationEvents();
            _polling = false;
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            // Resumes only what a disappearance stopped, so appearing before Init starts neither
            // polling nor a subscription.
            if (!_subscribed && _disappearedUnsubscribed)
            {
                SubscribeConfirmationEvents();
            }

            if (!_polling && _disappearedUnsubscribed)
            {
                _polling = true;
                StartPollingForStatus();
            }
        }

        public override void OnDisappearing()
        {
            // Polling stops on every disappearance, but the flag records only whether a
            // subscription was actually removed.
            if (_subscribed)
            {
                UnsubscribeConfirmationEvents();
                _disappearedUnsubscribed = true;
            }

            _polling = false;
            base.OnDisappearing();
        }
    }
}
