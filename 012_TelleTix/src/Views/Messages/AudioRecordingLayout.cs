/*
 * Drives a hold-to-record voice message button: a press held for one second starts recording,
 * releasing sends the clip, and dragging left past 150 units cancels it. Touch-effect events and a
 * pan recognizer on the Audio button feed the shared _recording and _panning flags, which decide
 * whether a stop keeps or discards the audio. SetRecordingState is the only code that changes
 * _recording, and it also shows or hides CancelView and resets the elapsed-time label. Finished
 * audio arrives through the recorder's AudioInputReceived event and is passed to the bound Chat
 * view model's RecordAudioCommand as a rewound memory stream.
 */
using System;
using System.Threading.Tasks;
using App;
using App.Controls;
using App.Core.Controls;
using App.Core.DevicePlatform;
using App.Core.Extensions;
using App.Core.Fonts;
using Plugin.AudioRecorder;
using Resx;
using TouchEffect;
using TouchEffect.Enums;
using TouchEffect.Extensions;
using TouchEffect.EventArgs;
using TelleTix.Converters;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Theming;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace TelleTix.Views.Messages
{
	public class AudioRecordingLayout
	{
		private AudioRecorderService _audio;
		private readonly IDevicePlatform _device;
		private Label _timer;
		/// <summary>
		/// MinValue means no recording is running, and UpdateTimer then shows zero instead of an
		/// elapsed time.
		/// </summary>
		private DateTime _recordStart = DateTime.MinValue;
		/// <summary>
		/// UTC time of the last recording-state signal; starting at MinValue makes the first tick
		/// while recording resend the signal at once.
		/// </summary>
		private DateTime _signalSent = DateTime.MinValue;
		private bool _recording;
		/// <summary>
		/// Set while a pan gesture is in progress, so Te_Completed leaves stopping to OnPanUpdated.
		/// </summary>
		private bool _panning;
		private readonly Color _recordingColor = Color.LightGray;
		private readonly Color _notRecordingColor = Color.Transparent;

		public View CancelView { get; set; }
		public SimpleImageButton Audio { get; }
		private SimpleImageButton _av;
		private TouchEff _touch;

		/// <summary>
		/// Null until the Audio button gets a Chat binding context, so every use goes through ?.
		/// </summary>
		private ViewModels.Messages.Chat ViewModel => Audio?.BindingContext as ViewModels.Messages.Chat;

		public AudioRecordingLayout()
		{
			_device = Resolver.Resolve<IDevicePlatform>();
			Audio = GetAudioButton();
			CancelView = GetCancelLayout();
			// Must run after Audio and CancelView are assigned, because SetRecordingState writes
			// to both; it leaves the control idle with the label at 00:00:0.
			SetRecordingState(false);
		}

		/// <summary>
		/// Formats elapsed time as minutes, seconds and tenths: 65.34 s since _recordStart gives
		/// "01:05:3". While recording, it also resends the recording signal to WmSignal at most
		/// once every 5 s of UTC time.
		/// </summary>
		void UpdateTimer()
		{
			if (_recordStart == DateTime.MinValue)
			{
				_timer.Text = TimeSpan.Zero.ToString(@"mm\:ss\:f");
			}
			else
			{
				var s = DateTime.Now.Subtract(_recordStart);
				int sendEverySeconds = 5;
				var x = DateTime.UtcNow.Subtract(_signalSent).TotalSeconds;
				if (_recording && x >= sendEverySeconds)
				{
					_signalSent = DateTime.UtcNow;
					ViewModel?.WmSignal?.UpdateRecordingAudioState(true);
				}

				_timer.Text = s.ToString(@"mm\:ss\:f");
			}
		}

		SimpleImageButton GetAudioButton()
		{
			var size = (int)DpHelper.ToXamSize(30);
			var ib = new SimpleImageButton(size + 10, size)
			{
				Source = ImageHelper.Buttons.RecordAudio,
				BackgroundColor = _notRecordingColor,
				BorderColor = Color.Transparent,
				CornerRadius = 10,
			};
			TouchEff.SetDisallowTouchThreshold(ib, 1100);
			TouchEff.SetNativeAnimation(ib, false);
			TouchEff.SetRippleCount(ib, 0);
			var te = ib.GetTouchEff();
			te.Completed += Te_Completed;
			te.UserInteractionStateChanged += Te_UserInteractionStateChanged;
			// The effect is kept so the hold timer can check whether the finger is still down.
			_touch = te;
			_av = ib;

			var pgr = new PanGestureRecognizer();
			pgr.PanUpdated += OnPanUpdated;

			ib.GestureRecognizers.Add(pgr);

			// The record button is shown only while the bound CanSend is false.
			ib.SetBinding(VisualElement.IsVisibleProperty, nameof(ViewModels.Messages.Chat.CanSend), converter: InstancedValueConverter<NotConverter>.Instance);
			return ib;
		}
		/// <summary>
		/// Time of the latest press; a newer press moves it, which makes the timer from an earlier
		/// press give up.
		/// </summary>
		private DateTime _touchStart = DateTime.MinValue;

		private void Te_UserInteractionStateChanged(VisualElement sender, UserInteractionStateChangedEventArgs args)
		{
			var ts = TimeSpan.FromMilliseconds(1000);
			if (args.UserInteractionState == UserInteractionState.Pressed)
			{
				_touchStart = DateTime.Now;
				// Example: press at 0 s, release at 0.4 s, press again at 0.6 s. The first timer
				// fires at 1.0 s, sees only 0.4 s since the new press and returns; the second
				// fires at 1.6 s and starts recording only if the finger is still down.
				Device.StartTimer(ts, () =>
				{
					if (DateTime.Now.Subtract(_touchStart) < ts)
					{
						return false;
					}
					if (!_recording && _touch.UserInteractionState == UserInteractionState.Pressed)
					{
						StartRecording();
					}

					return false;
				});
			}
			else
			{
				// A release less than one second after the press counts as too short a hold, so
				// the hold-to-record hint is shown.
				if (DateTime.Now.Subtract(_touchStart) < ts)
				{
					Resolver.Resolve<IUserDialog>().Toast(SR.Chat_HoldToRecord, 2000);
				}
			}
		}

		private void Te_Completed(VisualElement sender, TouchCompletedEventArgs args)
		{
			// During a pan, OnPanUpdated handles the stop; otherwise a finished touch stops the
			// recording and processes the clip.
			if (_panning || !_recording)
			{
				return;
			}
			StopAudio(true);
		}

		void Vibrate()
		{
			_device.Vibrate(200);
		}

		View GetCancelLayout()
		{
			_timer = new Label
			{
				FontFamily = TelleTixFonts.FontFamilyBold,
				FontSize = GuiHelper.Styling.FormSectionHeaderFontSize,
				TextColor = GuiHelper.Colors.PositiveAmountColor,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center
			};

			var btn = new HorizontalStack(_timer)
			{
				VerticalOptions = LayoutOptions.Center,
				Padding = new Thickness(0, 10),
				BackgroundColor = GuiHelper.Colors.GetAppSpecific().ChatTextAreaBackground
			};
			btn.SetLegacySpacing();
			var sz = 20;

			btn.Add(new Image
			{
				Source = GoogleMaterialFont.CreateIcon("\uE92B").WithColor(GuiHelper.Colors.NegativeAmountColor),
				WidthRequest = sz,
				HeightRequest = sz,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center
			});

			btn.Add(new Label
			{
				Text = "« " + SR.Chat_SlideToCancel,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 0, 20, 0),
				TextColor = GuiHelper.Colors.NegativeAmountColor,
				FontSize = GuiHelper.Styling.HintTextSize,
				FontFamily = TelleTixFonts.FontFamily
			});

			return btn;
		}

		public async Task Cancel()
		{
			Resolver.Resolve<IUserDialog>().Toast(SR.Chat_RecordCancelled, 2000);
			await StopAudio(false).ConfigureAwait(false);
		}

		/// <summary>
		/// Without microphone permission it only asks for it, so the user must hold again
		/// afterwards. With permission, any earlier recorder is stopped and discarded, a new one is
		/// created and wired, and the UI switches to recording before capture starts; a failure
		/// resets the UI and shows an error toast.
		/// </summary>
		public async Task StartRecording()
		{
			var p = Resolver.Resolve<IPermissions>();
			if (await p.IsAllowed( new Permissions.Microphone()))
			{
				try
				{
					await StopAudio(false).ConfigureAwait(true);
					_audio = new AudioRecorderService
					{
						StopRecordingOnSilence = false,
						StopRecordingAfterTimeout = false,
						TotalAudioTimeout = TimeSpan.FromSeconds(15),
						SilenceThreshold = 0.5f
					};

					_audio.AudioInputReceived += _audio_AudioInputReceived;

					SetRecordingState(true);
					// Ticks every 30 ms and ends itself on the first tick after _recording turns
					// false.
					Device.StartTimer(TimeSpan.FromMilliseconds(30), () =>
					{
						if (_recording)
						{
							UpdateTimer();
							return true;
						}

						return false;
					});

					Vibrate();
					await _audio.StartRecording().ConfigureAwait(true);
				}
				catch(Exception x)
				{
					Logger.Exception(this, x);
					SetRecordingState(false);
					Resolver.Resolve<IUserDialog>().ToastError(SR.Chat_FailedToRecordAudio, 2000);
				}
			}
			else
			{
				await p.CheckPermissions( new Permissions.Microphone(), SR.Chat_MicrophonePermissonRequiredReason, SR.Chat_OpenSettingsToAllowMicrophone);
			}
		}

		void SetRecordingState(bool recording)
		{
			// The view model is told before the flag changes; with no Chat binding context, the
			// signal is skipped.
			ViewModel?.WmSignal?.UpdateRecordingAudioState(recording);
			_recording = recording;
			if (recording)
			{
				CancelView.IsVisible = true;
				Audio.BackgroundColor = _recordingColor;
				_recordStart = DateTime.Now;
			}
			else
			{
				CancelView.IsVisible = false;
				Audio.BackgroundColor = _notRecordingColor;
				// Undoes any leftward drag from the slide-to-cancel gesture.
				_av.TranslationX = 0;
				_av.TranslationY = 0;
				_recordStart = DateTime.MinValue;
			}
			UpdateTimer();
		}

		/// <param name="process">true - process and send input. false - cancel and do not send input</param>
		async Task StopAudio(bool process)
		{
			try
			{
				Logger.Info(this, $"StopAudio");
				// Read before SetRecordingState clears _recording, so the stop vibration happens
				// only if a recording was running.
				var vibrate = _recording;
				SetRecordingState(false);
				var a = _audio;
				if (a != null)
				{
					Logger.Info(this, $"StopAudio StopRecording");
					await a.StopRecording(process).ConfigureAwait(false);
				}

				if (vibrate)
					Vibrate();
			}
			catch (Exception x)
			{
				Logger.Exception(this, x);
			}
		}

		/// <summary>
		/// Resets the UI first, then reads the recorded file. A missing or empty stream only
		/// produces a toast on the main thread. Otherwise the audio is copied into a memory stream,
		/// which is rewound because the copy leaves it at the end, and passed to
		/// RecordAudioCommand. _audio is then cleared, so a later StopAudio has no recorder to
		/// stop.
		/// </summary>
		private async void _audio_AudioInputReceived(object sender, string e)
		{
			SetRecordingState(false);
			var b = _audio?.GetAudioFileStream();
			Logger.Info(this, $"_audio_AudioInputReceived '{e}' {b == null}");
			if (b == null || b.Length == 0)
			{
				var d = Resolver.Resolve<IUserDialog>();
				Device.BeginInvokeOnMainThread(() => { d.Toast(SR.Chat_NoAudioRecorded, 2000); });
				return;
			}

			var ms = new System.IO.MemoryStream();
			await b.CopyToAsync(ms).ConfigureAwait(false);
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			ViewModel?.RecordAudioCommand?.Execute(ms);
			_audio = null;
		}

		private void OnPanUpdated(object sender, PanUpdatedEventArgs e)
		{
			// Handle the pan
			switch (e.StatusType)
			{
				case GestureStatus.Started:
					_panning = true;
					break;
				case GestureStatus.Running:
					if (!_recording)
						break;
					// Adds the gesture's total offset to the current translation. With
					// TranslationX -100 and TotalX -60, x is -160, which is past the 150 limit, so
					// the recording is cancelled and the button snaps back.
					var x = _av.TranslationX + e.TotalX;
					if (Math.Abs(x) > 150)
					{
						_panning = false;
						_av.TranslationX = 0;
						_av.TranslationY = 0;
						Cancel();
					}
					else
					{
						// Only leftward drags move the button; a rightward drag keeps it at 0.
						_av.TranslationX = x < 0 ? x : 0;
					}
					break;
				case GestureStatus.Completed:
					_panning = false;
					_av.TranslationX = 0;
					_av.TranslationY = 0;
					// Lifting the finger after a drag sends the clip if recording is still on;
					// after a cancel, _recording is false and nothing is processed.
					StopAudio(_recording);
					break;
			}
		}
	}
}
