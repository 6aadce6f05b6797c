/*
 * Builds a settings form for the PIN lock and binds it to a PinLockManager. The form has a timeout
 * picker, a PIN lock switch, a fingerprint switch and a change-PIN button. The form starts
 * disabled; LoadData asks the fingerprint service about availability, enables the form and then
 * decides whether the fingerprint switch shows. Flipping the PIN switch does not take effect at
 * once: the switch is set back, a Check or PinLock page is pushed, and only that page's success
 * callback applies the new state through ChangePinState. Fingerprint changes are saved only while
 * PIN lock is on, and only after LoadData has attached the handler.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Logging;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Security;
using TelleTix.Core.Tracking;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.PinLock;
using Api.Core;
using Plugin.Fingerprint.Abstractions;
using Resx;
using Xamarin.Forms;
using IO.Swagger.Model;
using System.Globalization;

namespace TelleTix.ViewModels.Settings.Parts
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class AppLock : FormViewModelBase
	{
		private readonly PinLockManager _pinLock;
		readonly IFingerprint _fingerprint;
		FingerprintAvailability _fingerprintAvailable;

		/// <summary>
		/// Timeout choices in seconds. Each one becomes a picker item whose Value is the number as
		/// text, so the Changed handler can parse it back into a TimeSpan.
		/// </summary>
		static readonly int[] SupportedTimeouts = 
		{ 
			0, 15, 60, 120, 300, 900 
		};

		public SwitchField UsePinLock { get; set; }
		public SwitchField AllowFingerprint { get; set; }
		public InlinePickerField Timeout { get; set; }
		public SubmitButton SetupPin { get; set; }

		public AppLock(PinLockManager pinLock, IFingerprint fingerprint)
		{
			_pinLock = pinLock;
			_fingerprint = fingerprint;
			Title = SR.Settings_AppLock_Title;

			// The current timeout is written with the invariant culture so it matches a picker
			// item's Value; a 300-second timeout gives "300".
			Timeout = new InlinePickerField
			{
				Label = SR.Settings_AppLock_Timeout,
				Title = SR.Settings_AppLock_Timeout_SelectorTitle,
				Hint = SR.Settings_AppLock_Timeout_Hint,
				Value = pinLock.SuspendTimeout.TotalSeconds.ToString(CultureInfo.InvariantCulture)
			};
			Timeout.Values = GetTimeouts();
			Timeout.Changed += (s, a) =>
			{
				var timeoutSeconds = TimeSpan.FromSeconds(long.Parse(Timeout.Value));
				pinLock.SuspendTimeout = timeoutSeconds;
			};
			AddField(Timeout);

			var state = _pinLock.IsPinLockEnabled();
			UsePinLock = new SwitchField
			{
				Label = SR.Settings_Main_UsePinLock,
				Value = state
			};
			UsePinLock.Changed += UsePinLockChanged;
			AddField(UsePinLock);

			// Hidden until LoadData knows fingerprint availability. SaveFingerprint is also
			// attached there, so nothing is saved before that point.
			AllowFingerprint = new SwitchField
			{
				Label = SR.Settings_Main_AllowFingerprint,
				Hint = SR.Settings_Main_AllowFingerprint_Hint,
				Value = _pinLock.AllowFingerprint,
				Visible = false
			};
			AddField(AllowFingerprint);

			SetupPin = new SubmitButton
			{
				Text = SR.Settings_Main_ChangePin,
				Command = new Command(async () =>
				{
					// Does nothing while PIN lock is off. When it is on, the current PIN is
					// checked first, a PinLock page then sets the new one, and a toast confirms
					// the change.
					if (_pinLock.IsPinLockEnabled())
					{
						await Navigation.PushAsync<Check>((vm, p) =>
						{
							vm.AddSuccessCallback(() => Navigation.PushAsync<PinLock>((vm1, p1) =>
							{
								vm1.AddSuccessCallback(() =>
								{
									Dialogs.Toast(SR.Settings_PinLock_PinChanged, 2000);
									return Task.CompletedTask;
								});
							}));
						});
					}
				}),
				Visible = state
			};
			AddField(SetupPin);

			MainActionVisible = false;

			// Stays disabled until LoadData has finished.
			DisableForm();
		}

		static ObservableCollection<PickerItem> GetTimeouts()
		{
			var rm = SR.ResourceManager;
			// A timeout with no resource string falls back to the number, so 900 shows as "900
			// s.".
			return new ObservableCollection<PickerItem>(SupportedTimeouts.Select(x => new PickerItem
			{
				Text = rm.GetString($"Settings_AppLock_Timeout_{x}", SR.Culture) ?? $"{x} s.",
				Value = x.ToString()
			}));
		}

		private void UpdateChangePinButtonVisibility()
		{
			SetupPin.Visible = _pinLock.IsPinLockEnabled();
		}

		/// <summary>
		/// SaveFingerprint is detached while the value is set, so a display refresh does not write
		/// back into the PinLockManager.
		/// </summary>
		private void ChangeAllowFingerprintValueWithoutNotify(bool value)
		{
			AllowFingerprint.Changed -= SaveFingerprint;
			AllowFingerprint.Value = value;
			AllowFingerprint.Changed += SaveFingerprint;
		}

		/// <summary>
		/// Availability values not listed below change nothing, so the switch keeps its earlier
		/// state, which is hidden after construction.
		/// </summary>
		private void UpdateAllowFingerprintVisibility(bool pinLockEnabled)
		{
			switch (_fingerprintAvailable)
			{
				case FingerprintAvailability.Available:
					AllowFingerprint.Visible = true;
					// With PIN lock off, the switch shows unchecked and disabled, but the stored
					// AllowFingerprint preference is left as it was.
					ChangeAllowFingerprintValueWithoutNotify(pinLockEnabled && _pinLock.AllowFingerprint);
					AllowFingerprint.Enabled = pinLockEnabled;
					break;
				case FingerprintAvailability.NoPermission:
				case FingerprintAvailability.NoFingerprint:
					AllowFingerprint.Visible = true;
					AllowFingerprint.Value = false;
					AllowFingerprint.Enabled = false;
					break;
			}
		}

		private void SaveFingerprint(object sender, EventArgs e)
		{
			if (UsePinLock.Value)
			{
				_pinLock.AllowFingerprint = AllowFingerprint.Value;
			}
		}

		private async void UsePinLockChanged(object sender, EventArgs eventArgs)
		{
			await UpdatePinEnabledState().ConfigureAwait(false);
		}

		private Task UpdatePinEnabledState()
		{
			var enabled = UsePinLock.Value;
			// Setting the switch back raises Changed again. That nested call finds the value
			// matching the manager and returns. After a successful Check page (disabling) or
			// PinLock page (enabling), the callback applies the state and moves the switch to the
			// requested value, and that last change is again a no-op here.
			if (enabled != _pinLock.IsPinLockEnabled())
			{
				UsePinLock.Value = !enabled;
				Task callback() { ChangePinState(enabled); UsePinLock.Value = enabled; return Task.CompletedTask; }
				if (!enabled)
				{
					return Navigation.PushAsync<Check>((vm, p) => vm.AddSuccessCallback(callback));
				}
				return Navigation.PushAsync<PinLock>((vm, p) => vm.AddSuccessCallback(callback));
			}
			return Task.CompletedTask;
		}

		private void ChangePinState(bool enabled)
		{
			// The guard makes a repeated call harmless once the manager already has the requested
			// state, so no duplicate toast or log is produced.
			if (enabled != _pinLock.IsPinLockEnabled())
			{
				_pinLock.SetEnabled(enabled);

				UpdateAllowFingerprintVisibility(enabled);
				UpdateChangePinButtonVisibility();

				Analytics.LogCustom(enabled ? "Pin enable" : "Pin disable");
				Dialogs.Toast(enabled ? SR.Settings_PinLock_Enabled : SR.Settings_PinLock_Disabled, 2000);

				Logger.Info(this, $"PIN lock state changed new state={enabled}");
			}
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			this._fingerprintAvailable = await _fingerprint.GetAvailability();
			if(_fingerprintAvailable == FingerprintAvailability.Available)
			{
				AllowFingerprint.Changed += SaveFingerprint;
			}
			EnableForm();
			UpdateAllowFingerprintVisibility(UsePinLock.Value);
		}

		protected override Task SubmitAction()
		{
			return Task.CompletedTask;
		}
	}
}
