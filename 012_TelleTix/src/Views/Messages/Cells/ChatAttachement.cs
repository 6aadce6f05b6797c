/*
 * Builds the Xamarin.Forms views for chat cells that show one file attachment or a check-in
 * location request. SingleFileChatAttachementView stacks an image preview, an audio player and a
 * details row, with an activity indicator added beside them, and the visibility and commands of
 * every part come from bindings to FileAttachement properties. SingleFileChatMessageView wraps
 * that view with text and time parts. On each binding context change it points the attachment view
 * at the message's attachment and moves its FileInfoInitializedEvent subscription to that
 * attachment. CheckinLocationRequestView adds a row of accept, location-only and reject buttons,
 * and the cell classes hand each view to ChatCellBase.
 */
using System.Collections.Generic;
using App.Controls;
using App.Core.Controls;
using FFImageLoading.Forms;
using Resx;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core.Extensions;
using TelleTix.Core.Theming;
using TelleTix.Pages;
using TelleTix.ViewModels.Messages;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TelleTix.Views.Messages.Cells
{
	public class SingleFileChatAttachementView : MultiContentView
	{
		/// <summary>
		/// The public constructor passes the theme's attachment background to the private one, so
		/// the root view and its inner stack get the same color.
		/// </summary>
		public SingleFileChatAttachementView () : this (GuiHelper.Colors.ChatAttachementBackground) 
		{
		}

		private SingleFileChatAttachementView (Color bg) : base ()
		{
			Margin = new Thickness (0, 5, 0, 0);
			BackgroundColor = bg;
			WidthRequest = 200;

			var audioPlayer = new WmAudioPlayer
			{
				HorizontalOptions = LayoutOptions.Start,
				WidthRequest = 200,
				Margin = new Thickness (0, 0, 0, 5)
			};
			audioPlayer.SetBinding (IsVisibleProperty, nameof (FileAttachement.MediaVisible));

			// Parts stack top to bottom as image preview, audio player and details row, and each
			// part hides itself through its own binding.
			var content = new VerticalStack (CreateImageLayout (),
				audioPlayer,
                CreateDetails ()
            ) 
			{
				WidthRequest  = 200,
				BackgroundColor = bg,
			};
			// The stack is hidden while IsLoading is true because of NotConverter, and the
			// indicator added next is bound to IsLoading without a converter, so only one of the
			// two is visible at a time.
			content.SetBinding (IsVisibleProperty, 
				nameof(FileAttachement.IsLoading), 
				converter: InstancedValueConverter<NotConverter>.Instance);
            Add (CreateActivityIndicator (150));
			Add (content);
			// The whole view, indicator included, is hidden when the attachment's Visible is
			// false.
			this.SetBinding (IsVisibleProperty, nameof(FileAttachement.Visible));
			var tap = new TapGestureRecognizer ();
			tap.SetBinding (TapGestureRecognizer.CommandProperty, nameof (FileAttachement.Command));
			// Binding.SelfPath passes the binding context itself, the FileAttachement, as the tap
			// command's parameter.
			tap.SetBinding (TapGestureRecognizer.CommandParameterProperty, Binding.SelfPath);
			GestureRecognizers.Add (tap);
		}

		/// <summary>
		/// Lays out a two-column grid: an Auto column for the 40-unit status or download icon and a
		/// star column for the text lines.
		/// </summary>
		static View CreateDetails ()
		{
			var fileName = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				FontSize = GuiHelper.Styling.SubdetailsFontSize,
				TextColor = GuiHelper.Colors.ChatText,
				FontFamily = TelleTixFonts.FontFamilyBold,
				LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode
			};
			fileName.SetBinding (Label.TextProperty, nameof (FileAttachement.FileName));

			var size = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				FontSize = GuiHelper.Styling.SubdetailsFontSize,
				TextColor = GuiHelper.Colors.ChatText,
				FontFamily = GuiHelper.Styling.FontFamily,
				LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode
			};
			size.SetBinding (Label.TextProperty, nameof (FileAttachement.Description));
			// The Description line only shows when NotEmptyConverter finds text in it, so an empty
			// description takes no space in the stack.
			size.SetBinding (IsVisibleProperty, 
				nameof (FileAttachement.Description), 
				converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			var description = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				FontSize = GuiHelper.Styling.SubdetailsFontSize,
				TextColor = GuiHelper.Colors.ChatText,
				FontFamily = GuiHelper.Styling.FontFamily,
				LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode
			};
			description.SetBinding (Label.TextProperty, nameof (FileAttachement.FileSize));
            
			// Top to bottom, the lines show Description, FileName and FileSize.
			var textStack = new VerticalStack (size, fileName, description)
			{
                VerticalOptions = LayoutOptions.Center,

			};
			// The same 40 sets the state view's size and both the width and height of the download
			// button.
			var fileSize = 40;
			var imgFileState = new FileStateView (fileSize)
			{
				Margin = new Thickness (0, 0, 5, 0)
			};
			imgFileState.SetBinding (IsVisibleProperty, nameof (FileAttachement.UploadStatusVisible));

			var dlBtn = new SimpleImageButton (fileSize, fileSize)
			{
				Source = ImageHelper.Buttons.Download,
				Margin = new Thickness (0, 0, 5, 0),
			};
			dlBtn.SetBinding (IsVisibleProperty, nameof (FileAttachement.DetailsImageVisible));
			dlBtn.SetBinding (TappableRoundBtn.CommandProperty, nameof (FileAttachement.DownloadCommand));


			var content = new Grid
			{
				HorizontalOptions = LayoutOptions.Fill,
				ColumnSpacing = 0,
				RowSpacing = 0,
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Star },
				},
				RowDefinitions = new RowDefinitionCollection
				{
					new RowDefinition { Height = GridLength.Auto },
				}
			};
			// Both icons share cell (0,0), and their visibility is bound to different properties:
			// DetailsImageVisible for the download button and UploadStatusVisible for the state
			// view.
			content.Add (dlBtn, 0, 0);
			content.Add (imgFileState, 0, 0);

			content.Add (textStack, 1, 0);


			// The whole details row follows DetailsVisible, whatever its children's own visibility
			// is.
			content.SetBinding (IsVisibleProperty, nameof (FileAttachement.DetailsVisible));

			return content;
		}
        
		/// <summary>
		/// Wraps the state icon in a round, 85% opaque white frame that is 4 units wider than the
		/// icon; for size 40, borderSize is 44 and CornerRadius is 22, which makes a circle.
		/// </summary>
		static View CreateImageFileStateView(int size)
		{
			var borderSize = size + 4;
			var img = new FileStateView (size);
			var box = new Frame 
			{
				Padding = 0,
				HasShadow = false,
				CornerRadius = borderSize / 2,
				WidthRequest = borderSize,
				HeightRequest = borderSize,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				BackgroundColor = Color.White.WithAlpha(0.85),
				Content = img,
			};
			box.SetBinding (IsVisibleProperty, nameof(FileAttachement.UploadStatusVisible));
			return box;
		}

		static View CreateImageLayout ()
		{
            
			// A fixed 200 by 150 cell clipped to its bounds, so the AspectFill image is cropped to
			// the cell and does not spill past it.
			var content = new Grid
			{
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 150,
                WidthRequest = 200,
                IsClippedToBounds = true,
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                        new ColumnDefinition { Width = new GridLength(200)}
                    },
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = new GridLength(150)}
                }
            };
			content.SetBinding (IsVisibleProperty, nameof (FileAttachement.PreviewVisible));

            // RetryCount and RetryDelay let a failed load be retried once after 250 ms.
            var img = new MyCachedImage
            {
                HorizontalOptions = LayoutOptions.Start,
                HeightRequest = 150,
                WidthRequest = 200,
                Aspect = Aspect.AspectFill,
                RetryCount = 1,
                RetryDelay = 250,
            };
			// Cache duration, source and the success and error commands all come from the
			// attachment, so the view model learns how each load ended.
			img.SetBinding (CachedImage.CacheDurationProperty, nameof (FileAttachement.ImageCacheDuration));
			img.SetBinding (CachedImage.SourceProperty, nameof (FileAttachement.Preview));
			img.SetBinding (CachedImage.SuccessCommandProperty, nameof (FileAttachement.ImageLoadingSuccessCommand));
			img.SetBinding (CachedImage.ErrorCommandProperty, nameof (FileAttachement.ImageLoadingErrorCommand));

			content.Add (img, 0, 0);
            // The status badge sits in the same cell as the preview and is centered over it.
            content.Add (CreateImageFileStateView (40), 0, 0);
			return content;
		}

        /// <summary>
        /// The indicator sits in a square box of the given size, 150 by 150 at the only call.
        /// </summary>
        static View CreateActivityIndicator(int size)
        {
            var loading = new ActivityIndicator
            {
                VerticalOptions = LayoutOptions.Center,
                Color = GuiHelper.Colors.Accent,
                IsRunning = true,
            };
            var content = new ContentView
            {
                WidthRequest = size,
                HeightRequest = size,
                BackgroundColor = Color.Transparent,
                Padding = new Thickness(0),
                Content = loading
            };

			content.SetBinding (IsVisibleProperty, 
				nameof(FileAttachement.IsLoading), 
				converter: null);
			
            return content;
        }
	}
	public class SingleFileChatMessageView : TelleTixChatCellView
	{
		/// <summary>
		/// The attachment whose event is currently subscribed; it is kept so the handler can be
		/// removed when the binding context changes.
		/// </summary>
		FileAttachement _fa;
		readonly View _attachement;
		public SingleFileChatMessageView ()
		{
			var textLabel = GetTextLabel ("FormattedText", "TextFontSize");
			
			textLabel.SetBinding (IsVisibleProperty, nameof (SingleFileChatMessage.FormattedText), 
				converter: InstancedValueConverter<NotEmptyConverter>.Instance);
			textLabel.FontFamily = TelleTixFonts.ChatFontFamily;
			
			var time = GetTimeAndStatePart("Title", "TextFontSize");
			var attachement = new SingleFileChatAttachementView
			{
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.Start
			};
			// Parts are passed in the order attachment, text and time; the first argument is the
			// property path that GetTextLayout receives for the incoming flag.
			var content = GetTextLayout (nameof (SingleFileChatMessage.IsIncome), attachement, textLabel, time);
			_attachement = attachement;
			// Flow direction follows IsIncome through the converter.
			this.SetBinding (FlowDirectionProperty, 
				nameof(SingleFileChatMessage.IsIncome), 
				converter: InstancedValueConverter<IsIncomeToLtrFlowDirectionConverter>.Instance);

			SetSwipableContent(content);
		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			// Unsubscribing from the previous attachment first keeps a reused cell from reacting
			// to an old message's event and from adding the handler twice.
			if (_fa != null) {
				_fa.FileInfoInitializedEvent -= SendForceUpdateSize;
                
			}
			// Only SingleFileChatMessage and SendingFileChatMessage contexts give an attachment;
			// any other context, or null, leaves _fa null and the attachment view with a null
			// binding context.
			_fa = ((BindingContext as SingleFileChatMessage)?.Attachement ?? (BindingContext as SendingFileChatMessage)?.Attachement);
			_attachement.BindingContext = _fa;
			if (_fa != null) {
				// Once subscribed, each FileInfoInitializedEvent from this attachment calls the
				// inherited SendForceUpdateSize.
				_fa.FileInfoInitializedEvent += SendForceUpdateSize;
			}
		}
	}

	public class SingleFileChatMessageCell : ChatCellBase
	{
		public SingleFileChatMessageCell () : base (new SingleFileChatMessageView ())
		{
		}
	}

	public class CheckinLocationRequestView : ChatLikeCellBase
	{
		public CheckinLocationRequestView ()
		{
			var textLabel = GetTextLabel ("FormattedText", "TextFontSize");
			textLabel.FontFamily = TelleTixFonts.ChatFontFamily;
			var time = GetTimeAndStatePart("Title", "TextFontSize");
			var attachement = GetCheckinLocationRequestPart ();
			// Unlike the file message, the text comes before the button row here.
			var content = GetTextLayout (nameof (SingleFileChatMessage.IsIncome), textLabel, attachement, time);
			this.SetBinding (FlowDirectionProperty, 
				nameof(SingleFileChatMessage.IsIncome), 
				converter: InstancedValueConverter<IsIncomeToLtrFlowDirectionConverter>.Instance);
			Content = content;
		}

		/// <summary>
		/// Builds three buttons bound by string path to commands on the cell's binding context,
		/// shown as one row only while ShowCheckinPart is true.
		/// </summary>
		static View GetCheckinLocationRequestPart()
		{
			var btnsList = new List<Views.Messages.ImgButtonRowItem> { };

			var acceptBtn = new Views.Messages.ImgButtonRowItem ()
			{
				Text = SR.Chat_Checkin_Accept,
                IconImageSource = ImageHelper.Actions.SendLocationWithPhoto,
			};
            acceptBtn.SetBinding(MenuItem.CommandProperty, "CheckinLocationRequestAccept");
            btnsList.Add (acceptBtn);

            var acceptLocationOnlyBtn = new Views.Messages.ImgButtonRowItem()
            {
                Text = SR.Chat_Checkin_AcceptOnlyLocation,
                IconImageSource = ImageHelper.Actions.SendLocation,
            };
            acceptLocationOnlyBtn.SetBinding(MenuItem.CommandProperty, "CheckinLocationRequestAcceptLocationOnly");
			// IsDestructive is bound to the same command path through IsNullConverter, so the flag
			// follows whether the location-only command is null.
			acceptLocationOnlyBtn.SetBinding(MenuItem.IsDestructiveProperty, "CheckinLocationRequestAcceptLocationOnly", 
				converter: InstancedValueConverter<IsNullConverter>.Instance);
			btnsList.Add(acceptLocationOnlyBtn);
            
			var rejectBtn = new Views.Messages.ImgButtonRowItem ()
			{
				Text = SR.Chat_Checkin_Reject,
				IconImageSource = ImageHelper.Actions.AuthReject,
				BackgroundColor = GuiHelper.Colors.GetAppSpecific().ChatButtonRejectBackground,
			};
			rejectBtn.SetBinding (MenuItem.CommandProperty, "CheckinLocationRequestReject");
			btnsList.Add (rejectBtn);

			var checkinButtons = new Views.Messages.ImgButtonRow (btnsList){
				Margin = new Thickness ( 0, 5, 0, 0 ),
			};
			checkinButtons.SetBinding (IsVisibleProperty, "ShowCheckinPart");
			return checkinButtons;
		}
	}
	public class CheckinLocationRequestCell : ChatCellBase
	{
		public CheckinLocationRequestCell () : base (new CheckinLocationRequestView ())
		{
		}
	}
}
