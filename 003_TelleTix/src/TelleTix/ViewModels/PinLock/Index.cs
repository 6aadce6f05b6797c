/*
 * PIN lock screen that collects digits from the on-screen pad or a hardware keyboard into Value.
 * When Value reaches the configured PIN length, input is disabled and PinLockManager checks the
 * PIN. Loading reads the remaining attempts and the next allowed attempt time, forcing a logoff
 * when none remain and otherwise showing a countdown refreshed each second. Where allowed and
 * available, a fingerprint prompt runs alongside, and both a valid PIN and a fingerprint unlock
 * through AppModel. The view appearing and disappearing events resume or suspend the reader and
 * attach or detach the keyboard handler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Api.Core;
using Api.Core.Exceptions;
using App.Core.DevicePlatform;
using App.Core.Model;
using App.Services;
using App.Utils;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Logging;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Security;
using TelleTix.Core.Tracking;
using ViewModel = TelleTix.Core.Mvvm.ViewModel;
using System.Threading.Tasks;
using Xamarin.Forms;


namespace TelleTix.ViewModels.PinLock
{
	public class Index : DataViewModelBase
	{
		protected string val;
		private string label;
		private int length;
		private bool enabled;
		private bool fingerprintVisible;

		private Command startFingerprintCommand;
		private readonly AppModel _model;
		private readonly PinLockManager _pinLock;
		private readonly IDevicePlatform _device;
		private FingerprintService _fingerprint;
		private readonly ICommand _forceLogoffCommand;
		private readonly EventHandler<KeyPressedEventArgs> _onAppEnvironment_KeyPressedFn;
		/// <summary>
		/// _fingerprintSuspended marks a reader paused by the view disappearing, which
		/// OnViewAppearing resumes; _fingerprintCancelled blocks that resume after a user cancel;
		/// _fingerprintRunning blocks a second prompt.
		/// </summary>
		private bool _fingerprintSuspended;
		private bool _fingerprintRunning;
		private bool _fingerprintCancelled;
		private bool _attemptAllowed;

		public string Label
		{
			get { return label; }
			set { SetProperty(ref label, value); }
		}

		public string Value
		{
			get { return val; }
			set { SetProperty(ref val, value); }
		}

		public int Length
		{
			get { return length; }
			set { SetProperty(ref length, value); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { SetProperty(ref enabled, value); }
		}

		public bool FingerprintVisible
		{
			get { return fingerprintVisible; }
			set { SetProperty(ref fingerprintVisible, value); }
		}

		public Command StartFingerprintCommand
		{
			get { return startFingerprintCommand; }
			set { SetProperty(ref startFingerprintCommand, value); }
		}

		public ICommand LogoffCommand { get; }

		public Index(AppModel model, PinLockManager pinLock, IDevicePlatform device)
		{
			_model = model;
			_pinLock = pinLock;
			_device = device;

			// Add commands

			LogoffCommand = new ApiCallCommand(this, async () =>
			{
				try
				{
					if (await Dialogs.Confirm(SR.PinLock_DoYouReallyWantToReset))
						await Logoff(false);
				}
				catch (Exception e)
				{
					Logger.Exception(this, e);
					await Dialogs.Alert(SR.Logoff_ErrorWhileLoggingOff);
				}
			});

			// Used when no attempts remain: logoff ignores errors, API failures are only reported,
			// and other exceptions are reported and rethrown.
			_forceLogoffCommand = new ApiCallCommand(this, async () =>
			{
				// Logoff form toller error handling
				try
				{
					await Logoff(true);
				}
				catch (ApiCallException e)
				{
					Tracker.Report(e, Levels.Error);
				}
				catch (Exception e)
				{
					Tracker.Report(e, Levels.Error);
					throw;
				}
			});

			Title = SR.PinLock_Title;
			ToolbarItems.Add(new ToolbarItem
			{
				Text = SR.PinLock_ResetPin,
				IconImageSource = CommonImageHelper.Toolbar.Cancel,
				Command = LogoffCommand,
				Order = GetSecondaryItemOrder()
			});
			Length = _pinLock.GetPinLength();
			// Input stays off until LoadData has checked attempts and the lockout time.
			Enabled = false;

			// Only created here; it is subscribed in OnViewAppearing and removed in
			// OnViewDisappearing, so keys count only while the page is shown.
			_onAppEnvironment_KeyPressedFn = WeakEventHandler.Wrap<KeyPressedEventArgs>(AppEnvironment_KeyPressed, h => AppEnvironment.KeyPressed -= h);
		}

		public void KeyboardKeyPressed(string key)
		{
			// Escape clears, Backspace drops the last character, and digits append until Length is
			// reached; other keys are ignored. With Length 4, "12" then "3" gives "123", and
			// Backspace gives "12".
			if (!Enabled)
				return;
			switch (key)
			{
				case "Escape":
					Value = null;
					return;
				case "Backspace":
					if (!string.IsNullOrEmpty(Value))
						Value = Value.Remove(Value.Length - 1, 1);
					return;
				default:
					if (!KeyPressedEventArgs.Digits.Contains(key))
						return;

					// An empty or null Value is replaced by the key, because the append below
					// needs a non-null string.
					if (string.IsNullOrEmpty(Value))
					{
						Value = key;
						return;
					}
					break;
			}
			if (Value.Length < Length)
				Value += key;
		}

		private void AppEnvironment_KeyPressed(object sender, KeyPressedEventArgs e)
		{
			KeyboardKeyPressed(e.Key);
		}

		private async Task Logoff(bool ignoreErrors)
		{
			// Stop the fingerprint reader
			_fingerprint?.Stop();

			await _model.LogoffAll(ignoreErrors);
		}

		protected override async void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);

			// Submission hangs on the Value change itself, so it fires for on-screen and keyboard
			// input alike.
			if (e.PropertyName == nameof(Value)
				&& !string.IsNullOrEmpty(Value)) // Handle empty values for deleting value
			{
				// Enabled goes false before the await, so reaching full length again cannot submit
				// twice; the fingerprint path also clears Enabled before filling Value, so its
				// filler is never checked as a PIN.
				if (Enabled
					&& Value.Length == Length)
				{
					// Disallow further input
					Enabled = false;

					// Wait a little bit so the user sees something happened
					await Task.Delay(50);

					await SubmitAction();
				}
			}
		}

		public override void OnViewAppearing()
		{
			// Resumes only a reader this page paused itself, after data has loaded, and not one
			// the user cancelled.
			if (DataLoaded && _fingerprintSuspended && !_fingerprintCancelled)
			{
				_fingerprintSuspended = false;
				_fingerprint?.Start();
			}

			base.OnViewAppearing();

			AppEnvironment.KeyPressed += _onAppEnvironment_KeyPressedFn;
		}

		public void CancelFingerprint()
		{
			_fingerprint?.Suspend();
			// Clearing both flags stops a resume on reappearing and lets StartFingerprint run
			// again.
			_fingerprintSuspended = false;
			_fingerprintRunning = false;
		}

		public override void OnViewDisappearing()
		{
			// Stop the fingerprint reader
			_fingerprint?.Suspend();
			_fingerprintSuspended = true;

			AppEnvironment.KeyPressed -= _onAppEnvironment_KeyPressedFn;

			base.OnViewDisappearing();
		}

		private async Task StartFingerprint()
		{
			if (_fingerprintRunning)
				return;

			if (!_pinLock.AllowFingerprint)
				return;

			// Any earlier reader is stopped and all flags reset before a new service instance is
			// resolved.
			StopFingerprint();

			// Start the fingerprint reader
			_fingerprint = Core.Ioc.Resolver.Resolve<FingerprintService>();
			// When a PIN is required first, the service is resolved but no prompt starts and the
			// command stays unset.
			if (await _fingerprint.IsAvailable() && !_pinLock.ForcePinToAllowFingerpint)
			{
				if (startFingerprintCommand == null)
				{
					// Created once; it can run only while no prompt is in progress.
					StartFingerprintCommand = new Command(async () => { await StartFingerprint(); }, () => !_fingerprintRunning);
				}

				// No prompt while a modal page is on top, and the prompt starts on the main
				// thread.
				if (!Navigation.ModalStackNotEmpty())
					Device.BeginInvokeOnMainThread(async () => { await TryAuthenticateFingerprint(); });
			}
		}

		private void StopFingerprint()
		{
			_fingerprint?.Stop();
			_fingerprint = null;
			_fingerprintSuspended = false;
			_fingerprintCancelled = false;
			_fingerprintRunning = false;
			StartFingerprintCommand?.ChangeCanExecute();
			FingerprintVisible = false;
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			UpdateAuthState();
			await StartFingerprint();
		}

		private void UpdateAuthState()
		{
			var remainingAttempts = _pinLock.GetRemainingAttempts();
			// No attempts left logs off at once, ignoring errors.
			if (remainingAttempts == 0)
			{
				_forceLogoffCommand.Execute(null);
				return;
			}

			var nextAttemptTime = _pinLock.GetNextAttemptTime();
			var now = DateTime.UtcNow;

			_attemptAllowed = nextAttemptTime <= now && remainingAttempts > 0;
			Enabled = _attemptAllowed;
			if (_attemptAllowed)
			{
				Label = null;
				return;
			}

			// Show pause until next enter is allowed
			var diff = nextAttemptTime.Subtract(now);
			// Under 61 seconds the label shows whole seconds, otherwise minutes plus leftover
			// seconds: 150 s gives 2 and 30, while 45 s gives 45.
			var remainingAttemptsTitle = diff.TotalSeconds < 61
				? String.Format(SR.PinLock_TillNextAttemptTemplateSeconds,
					(int)diff.TotalSeconds,
					remainingAttempts)
				: String.Format(SR.PinLock_TillNextAttemptTemplateMinutes,
					(int)diff.TotalMinutes,
					diff.Seconds,
					remainingAttempts);


			Label = remainingAttemptsTitle;
			// Returning false makes this a one-shot timer; each run calls this method again, which
			// rearms itself every second until an attempt is allowed.
			Device.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
			{
				// Refresh label
				UpdateAuthState();
				return false;
			});
		}

		private async Task TryAuthenticateFingerprint()
		{
			try
			{
				_fingerprintCancelled = false;
				_fingerprintRunning = true;
				StartFingerprintCommand?.ChangeCanExecute();
				FingerprintVisible = true;
				_fingerprint.Start();

				// Success fills Value with one character per PIN digit and unlocks, a cancel hides
				// the icon and blocks auto-resume, and any other failure shows the message and
				// hides the icon after one second.
				var result = await _fingerprint.Result;
				if (result.Success)
				{
					Enabled = false;

					// Add something to the field so the used user sees a success happening
					Value = new string('f', Length);

					// Wait a little bit so the user sees something happened
					await Task.Delay(50);

					Logger.Info(this, "Fingerprint unlock success");
					await OnSuccess();
				}
				else if (result.Cancelled)
				{
					FingerprintVisible = false;
					_fingerprintCancelled = true;
					// User cancelled fingerprint authentication
				}
				else
				{
					// Authentication failed. Invalid attempt.
					if (!string.IsNullOrEmpty(result.UserMessage))
						Dialogs.ToastError(result.UserMessage, 2000);

					Device.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
					{
						FingerprintVisible = false;
						return false;
					});
				}
			}
			catch (Exception e)
			{
				Tracker.Report(e, Levels.Error);
			}
			finally
			{
				// Runs on every outcome, including exceptions, so the command can start a new
				// prompt afterwards.
				_fingerprintSuspended = false;
				_fingerprintRunning = false;
				StartFingerprintCommand?.ChangeCanExecute();
			}
		}

		protected async Task SubmitAction()
		{
			if (_pinLock.IsPinValid(Value))
			{
				// A correct PIN lifts the requirement to enter a PIN before fingerprint may be
				// used.
				_pinLock.ForcePinToAllowFingerpint = false;

				await OnSuccess();
			}
			else
			{
				await OnWrongPin();
			}
		}

		private async Task OnSuccess()
		{
			// Stop the fingerprint reader
			_fingerprint?.Stop();

			Logger.Info(this, "OnSuccess");
			_pinLock.OnUnlock();
			await _model.OnPinUnlock();
		}

		private async Task OnWrongPin()
		{
			Logger.Info(this, "OnFail");
			// The failure is recorded first so UpdateAuthState reads the new remaining count and
			// lockout, which may force a logoff.
			_pinLock.OnFail();

			// Clearing Value does not resubmit, since OnPropertyChanged skips empty values.
			Value = null;
			Vibrate();
			await Dialogs.Alert(SR.PinLock_InvalidPin);
			UpdateAuthState();
		}

		private void Vibrate()
		{
			_device.Vibrate(150);
		}
	}
}
