using System.Collections.Generic;
using App.Core.Controls;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using TelleTix.Fonts;
using Xamarin.Forms;

namespace TelleTix.Pages
{
	/// <summary>
	/// Base of the call screens: the names they bind to (the call view model's properties, one
	/// constant each) and the parts they are built of - the background, the caller's header
	/// (status, nick, WMID, avatar) and the round buttons.
	/// </summary>
	public abstract class VideoPageBase : PageBase
	{
		protected const string RoomId = nameof(RoomId);
		protected const string UserName = nameof(UserName);
		protected const string ConnectedCommand = nameof(ConnectedCommand);
		protected const string DisconnectedCommand = nameof(DisconnectedCommand);
		protected const string CallErrorCommand = nameof(CallErrorCommand);
		protected const string EndCallCommand = nameof(EndCallCommand);
		protected const string ToggleMicCommand = nameof(ToggleMicCommand);
		protected const string ToggleSpeakerPhoneCommand = nameof(ToggleSpeakerPhoneCommand);
		protected const string ToggleVideoCommand = nameof(ToggleVideoCommand);
		protected const string SwitchScalingCommand = nameof(SwitchScalingCommand);
		protected const string MicEnabled = nameof(MicEnabled);
		protected const string SpeakerPhoneEnabled = nameof(SpeakerPhoneEnabled);
		protected const string VideoEnabled = nameof(VideoEnabled);
		protected const string VideoDisallowed = nameof(VideoDisallowed);
		protected const string VideoAvailable = nameof(VideoAvailable);
		protected const string IsCallRunning = nameof(IsCallRunning);
		protected const string ScalingType = nameof(ScalingType);
		protected const string CanSwitchVideo = nameof(CanSwitchVideo);
		protected const string CanSwitchCamera = nameof(CanSwitchCamera);
		protected const string CallStatus = nameof(CallStatus);
		protected const string CallTime = nameof(CallTime);
		protected const string Nick = nameof(Nick);
		protected const string WmidText = nameof(WmidText);
		protected const string Avatar = nameof(Avatar);

		protected VideoPageBase()
		{
			NavigationPage.SetHasNavigationBar(this, false);
		}

		protected View CreateBackgroundImage()
		{
			var image = new Image
			{
				Source = ImageHelper.VideoCallBgImage,
				Aspect = Aspect.AspectFill,
			};
			AbsoluteLayout.SetLayoutFlags(image, AbsoluteLayoutFlags.All);
			AbsoluteLayout.SetLayoutBounds(image, new Rectangle(0, 0, 1, 1));
			return image;
		}

		protected VerticalStack GetTopControlsLayout()
		{
			var stack = new VerticalStack
			{
				VerticalOptions = LayoutOptions.Start,
				Padding = new Thickness(0, 40, 0, 10)
			};
			stack.SetSpacing(5);
			return stack;
		}

		/// <summary>
		/// The top and bottom groups over the whole page, the bottom one at its foot.
		/// </summary>
		protected View CreateControls(View top, View bottom)
		{
			return new Grid
			{
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Star },
				},
				Children = { top, { bottom, 0, 1 } }
			};
		}

		protected Label CreateIntroLabel() => CreateLabel(16, TelleTixFonts.FontFamily);

		protected Label CreateNickLabel() => CreateLabel(24, TelleTixFonts.FontFamilyBold);

		protected Label CreateWmidLabel() => CreateLabel(16, TelleTixFonts.FontFamily);

		private static Label CreateLabel(double size, string font)
		{
			return new Label
			{
				HorizontalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				FontSize = size,
				FontFamily = font,
				TextColor = Color.White
			};
		}

		protected View CreateAvatar(string avatar)
		{
			var image = new CachedImage
			{
				WidthRequest = 150,
				HeightRequest = 150,
				HorizontalOptions = LayoutOptions.Center,
				DownsampleToViewSize = true,
				ErrorPlaceholder = ImageHelper.Actions.SelfInfo,
				Transformations = new List<FFImageLoading.Work.ITransformation> { new CircleTransformation(10, "#FFFFFF") },
				Margin = new Thickness(0, 20, 0, 0)
			};
			image.SetBinding(CachedImage.SourceProperty, avatar);
			return image;
		}

		protected RoundBtn CreateSmallBtn() => new TappableRoundBtn(56, 28) { BackgroundColor = Color.White };

		protected RoundBtn CreateBigBtn() => new TappableRoundBtn(72, 36) { BackgroundColor = Color.White };

		protected HorizontalStack CreateButtonsRow(params View[] buttons)
		{
			return new HorizontalStack(buttons) { HorizontalOptions = LayoutOptions.Center };
		}
	}
}
