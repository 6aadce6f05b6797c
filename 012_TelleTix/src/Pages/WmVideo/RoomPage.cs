/*
 * Builds a full-screen call page in code from three layers stacked in one AbsoluteLayout: a
 * background image, the WebRtcVideoCall view, and an overlay with caller details and call buttons.
 * Nearly every view gets its state through bindings whose paths are the page's own member names,
 * so the BindingContext supplies room, commands, mic, speaker and video flags. The bottom overlay
 * has two button sets, one for video calls and one for audio-only calls. VideoAvailable decides
 * which set is visible. Tapping anywhere shows or hides the whole overlay.
 */
using System;
using TelleTix.Controls;
using TelleTix.Converters;
using Resx;
using TelleTix.Fonts;
using App.Core.Controls;
using TelleTix.Core;
using TelleTix.Core.Theming;
using Xamarin.Forms;
using TelleTix.Services;

namespace TelleTix.Pages.WmVideo
{
	/// <summary>
	/// Keeps the call view in a field so the switch-camera button can call it directly instead of
	/// going through a bound command.
	/// </summary>
	public class RoomPage : VideoPageBase
	{
		readonly WebRtcVideoCall _webRtc;

		public RoomPage()
		{
			// AbsoluteLayout draws children in the order they are added, so the background goes in
			// first, the call view second and the controls last, on top.
			var backLayout = new AbsoluteLayout { BackgroundColor = GuiHelper.Colors.GetAppSpecific().VideoCallPageBackgroundColor };

			var background = CreateBackgroundImage();
			backLayout.Children.Add(background);

			_webRtc = new WebRtcVideoCall
							{
								VerticalOptions = LayoutOptions.Fill,
								HorizontalOptions = LayoutOptions.Fill,
							};
			// Room, lifecycle commands, mic, speaker, video and scaling state all flow into the
			// call view through bindings, so the view reacts to the BindingContext and not to the
			// page.
			_webRtc.SetBinding(WebRtcVideoCall.RoomIdProperty, nameof(RoomId));
			_webRtc.SetBinding(WebRtcVideoCall.ConnectedCommandProperty, nameof(ConnectedCommand));
			_webRtc.SetBinding(WebRtcVideoCall.DisconnectedCommandProperty, nameof(DisconnectedCommand));
			_webRtc.SetBinding(WebRtcVideoCall.CallErrorCommandProperty, nameof(CallErrorCommand));
			_webRtc.SetBinding(WebRtcVideoCall.MicEnabledProperty, nameof(MicEnabled));
			_webRtc.SetBinding(WebRtcVideoCall.SpeakerPhoneEnabledProperty, nameof(SpeakerPhoneEnabled));
			_webRtc.SetBinding(WebRtcVideoCall.IsCallRunningProperty, nameof(IsCallRunning));
			_webRtc.SetBinding(WebRtcVideoCall.VideoDisallowedProperty, nameof(VideoDisallowed));
			_webRtc.SetBinding(WebRtcVideoCall.VideoEnabledProperty, nameof(VideoEnabled));
			// The call view's visibility also follows VideoEnabled, so with video off it is hidden
			// and the background image shows through.
			_webRtc.SetBinding(IsVisibleProperty, nameof(VideoEnabled));
			_webRtc.SetBinding(WebRtcVideoCall.ScalingTypeProperty, nameof(ScalingType));
			_webRtc.SetBinding(WebRtcVideoCall.UserNameProperty, nameof(UserName));
			// With AbsoluteLayoutFlags.All, the bounds (0, 0, 1, 1) are proportions, so the call
			// view fills the whole page at any size.
			AbsoluteLayout.SetLayoutFlags(_webRtc, AbsoluteLayoutFlags.All);
			AbsoluteLayout.SetLayoutBounds(_webRtc, new Rectangle(0, 0, 1, 1));
			backLayout.Children.Add(_webRtc);

			var controls = CreateControls(CreateTopControls(), CreateBottomControls());
			// SizeProportional treats only width and height as proportions, so the overlay sits at
			// absolute point 0,0 and spans the full page.
			AbsoluteLayout.SetLayoutFlags(controls, AbsoluteLayoutFlags.SizeProportional);
			AbsoluteLayout.SetLayoutBounds(controls, new Rectangle(0, 0, 1, 1));
			backLayout.Children.Add(controls);

			var content = new ContentView { Content = backLayout };
			// Each tap flips the overlay between shown and hidden. The toggle only changes
			// IsVisible and keeps no other state.
			var tapGestureRecognizer = new TapGestureRecognizer { Command = new Command(() => controls.IsVisible = !controls.IsVisible) };
			content.GestureRecognizers.Add(tapGestureRecognizer);

			Content = content;
		}

		View CreateTopControls()
		{
			// Stacks the status text, nick, id, avatar and call timer vertically. Views are added
			// in that order, so they appear top to bottom.
			var controlsLayout = GetTopControlsLayout();
			var introLabel = CreateIntroLabel();
			introLabel.SetBinding(Label.TextProperty, nameof(CallStatus));
			controlsLayout.Add(introLabel);

			var nickLabel = CreateNickLabel();
			nickLabel.SetBinding(Label.TextProperty, nameof(Nick));
			controlsLayout.Add(nickLabel);

			var wmidLabel = CreateWmidLabel();
			wmidLabel.SetBinding(Label.TextProperty, nameof(WmidText));
			// The id label's visibility is bound to WmidText through NotEmptyConverter, so the
			// text value alone decides whether the label is shown.
			wmidLabel.SetBinding(IsVisibleProperty, nameof(WmidText), converter: InstancedValueConverter<NotEmptyConverter>.Instance);
			controlsLayout.Add(wmidLabel);

			controlsLayout.Add(CreateAvatar(nameof(Avatar)));

			var callTime = new Label
								{
									HorizontalOptions = LayoutOptions.Center,
									FontSize = 18,
									Margin = new Thickness(0, 10, 0, 0),
									TextColor = Color.White,
									FontFamily = TelleTixFonts.FontFamily
								};
			callTime.SetBinding(Label.TextProperty, nameof(CallTime));
			// The timer label is switched on and off from CallTime in the same way, through
			// NotEmptyConverter.
			callTime.SetBinding(IsVisibleProperty, nameof(CallTime), converter: InstancedValueConverter<NotEmptyConverter>.Instance);
			controlsLayout.Add(callTime);
			return controlsLayout;
		}

		View CreateAudioCallControls()
		{
			// Audio-only layout: mic and speaker sit in one row, with a larger end-call button
			// beneath them.
			var micButton = CreateSmallBtn();
			micButton.SetBinding(TappableRoundBtn.CommandProperty, nameof(ToggleMicCommand));
			micButton.SetBinding(RoundBtn.SourceProperty, nameof(MicEnabled), converter: InstancedValueConverter<EnableMicImageSourceConverter>.Instance);
			// The background follows MicEnabled through VideoBtnBgColorConverter, so the button is
			// light blue when the mic is on and white when it is off.
			micButton.SetBinding(BackgroundColorProperty, nameof(MicEnabled), converter: InstancedValueConverter<VideoBtnBgColorConverter>.Instance);

			var speakerButton = CreateSmallBtn();
			speakerButton.SetBinding(TappableRoundBtn.CommandProperty, nameof(ToggleSpeakerPhoneCommand));
			speakerButton.SetBinding(RoundBtn.SourceProperty, nameof(SpeakerPhoneEnabled),
									 converter: InstancedValueConverter<EnableSpeakerConverter>.Instance);
			speakerButton.SetBinding(BackgroundColorProperty, nameof(SpeakerPhoneEnabled),
									 converter: InstancedValueConverter<VideoBtnBgColorConverter>.Instance);

			var endCallButton = CreateBigBtn();
			endCallButton.BackgroundColor = Color.FromHex("#D50000");
			endCallButton.VerticalOptions = LayoutOptions.Center;
			endCallButton.HorizontalOptions = LayoutOptions.Center;
			endCallButton.Source = "assets/all/video/video_call_reject.png";
			endCallButton.SetBinding(TappableRoundBtn.CommandProperty, nameof(EndCallCommand));

			// This touch effect gets press colors and a command that does nothing. Ending the call
			// here comes from the CommandProperty binding above.
			endCallButton.AddTouchEffect(Color.FromHex("#D50000"), Color.FromHex("#C50000"), new Command(() => { }));

			var firstRowButtons = new HorizontalStack(micButton, speakerButton) { HorizontalOptions = LayoutOptions.Center};
			firstRowButtons.SetSpacing(20);
			var buttons = new VerticalStack(firstRowButtons, endCallButton);
			buttons.SetSpacing(20);
			// NotConverter inverts VideoAvailable, so this set shows only when video is
			// unavailable, the opposite of the video set's binding.
			buttons.SetBinding(IsVisibleProperty, nameof(VideoAvailable), converter: InstancedValueConverter<NotConverter>.Instance);
			
			return buttons;
		}

		View CreateBottomControls()
		{
			// Both control sets are created and placed in one MultiContentView. Their opposite
			// VideoAvailable bindings decide which one shows.
			var videoCallControls = CreateVideoCallControls();
			var audioCallControls = CreateAudioCallControls();
			var buttons = new MultiContentView(videoCallControls, audioCallControls)
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.End,
				Margin = new Thickness(10, 0, 10, 30)
			};

			return buttons;
		}

		View CreateVideoCallControls()
		{
			// The video toggle is shown only when CanSwitchVideo is true. Its icon and background
			// color both follow VideoEnabled.
			var videoButton = CreateSmallBtn();
			videoButton.SetBinding(TappableRoundBtn.CommandProperty, nameof(ToggleVideoCommand));
			videoButton.SetBinding(IsVisibleProperty, nameof(CanSwitchVideo));
			videoButton.SetBinding(RoundBtn.SourceProperty, nameof(VideoEnabled), converter: InstancedValueConverter<EnableVideoImageSourceConverter>.Instance);
			videoButton.SetBinding(BackgroundColorProperty, nameof(VideoEnabled),
								   converter: InstancedValueConverter<VideoBtnBgColorConverter>.Instance);

			var switchScalingBtn = CreateSmallBtn();
			switchScalingBtn.BackgroundColor = Color.FromHex("#BBDEFB");
			switchScalingBtn.SetBinding(TappableRoundBtn.CommandProperty, nameof(SwitchScalingCommand));
			// Scaling only matters while video plays, so this button's visibility is tied to
			// VideoEnabled.
			switchScalingBtn.SetBinding(IsVisibleProperty, nameof(VideoEnabled));
			switchScalingBtn.SetBinding(RoundBtn.SourceProperty, nameof(ScalingType),
										converter: InstancedValueConverter<SwitchScalingImageSourceConverter>.Instance);

			// The cast is needed so Command can be set directly. The command calls the call view's
			// SwitchCamera without going through the BindingContext.
			var switchCameraBtn = (TappableRoundBtn)CreateSmallBtn();
			switchCameraBtn.Source = "assets/all/video/video_switch_camera.png";
			switchCameraBtn.BackgroundColor = Color.FromHex("#BBDEFB");
			switchCameraBtn.Command = new Command(()=> _webRtc.SwitchCamera());
			switchCameraBtn.SetBinding(IsVisibleProperty, nameof(CanSwitchCamera));

			var micButton = CreateSmallBtn();
			micButton.SetBinding(TappableRoundBtn.CommandProperty, nameof(ToggleMicCommand));
			micButton.SetBinding(RoundBtn.SourceProperty, nameof(MicEnabled), converter: InstancedValueConverter<EnableMicImageSourceConverter>.Instance);
			micButton.SetBinding(BackgroundColorProperty, nameof(MicEnabled), converter: InstancedValueConverter<VideoBtnBgColorConverter>.Instance);

			var speakerButton = CreateSmallBtn();
			speakerButton.SetBinding(TappableRoundBtn.CommandProperty, nameof(ToggleSpeakerPhoneCommand));
			speakerButton.SetBinding(RoundBtn.SourceProperty, nameof(SpeakerPhoneEnabled),
									 converter: InstancedValueConverter<EnableSpeakerConverter>.Instance);
			speakerButton.SetBinding(BackgroundColorProperty, nameof(SpeakerPhoneEnabled),
									 converter: InstancedValueConverter<VideoBtnBgColorConverter>.Instance);

			var endCallButton = CreateSmallBtn();
			endCallButton.BackgroundColor = Color.FromHex("#D50000");
			endCallButton.Source = "assets/all/video/video_call_reject.png";

			// Unlike the audio layout, this end-call button has no CommandProperty binding.
			// EndCallCommand is passed to AddTouchEffect by name.
			endCallButton.AddTouchEffect(Color.FromHex("#D50000"), Color.FromHex("#C50000"), nameof(EndCallCommand));

			// The first row holds video, camera and scaling buttons. The second holds speaker, mic
			// and end call.
			var firstRowButtons = CreateButtonsRow(videoButton, switchCameraBtn, switchScalingBtn);
			firstRowButtons.SetSpacing(30);
			var secondRowButtons = CreateButtonsRow(speakerButton, micButton, endCallButton);
			secondRowButtons.SetSpacing(30);
			var buttons = new VerticalStack(firstRowButtons, secondRowButtons)
							  {
								  HorizontalOptions = LayoutOptions.Center
							  };
			buttons.SetSpacing(30);
			buttons.SetBinding(IsVisibleProperty, nameof(VideoAvailable));
			return buttons;
		}
		/// <summary>
		/// Maps a bool to a button background: true gives light blue (#BBDEFB), false gives white,
		/// and any non-bool value gives null.
		/// </summary>
		public class VideoBtnBgColorConverter : InstancedValueConverter<VideoBtnBgColorConverter>
		{
			public override object Convert(object value, Type targetType, object parameter,
											System.Globalization.CultureInfo culture) =>
				value is bool boolValue ? boolValue ? Color.FromHex("#BBDEFB") : Color.White : null;
		}
	}
}
