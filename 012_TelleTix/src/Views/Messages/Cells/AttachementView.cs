/*
 * Builds the chat bubble for one file attachment, bound to a FileAttachement model. While
 * IsLoading is true, a 150-unit square spinner shows and the content stack is hidden through a NOT
 * converter, so the two swap places when loading ends. The content stack holds a clipped preview
 * image, an audio player and a details row, and each piece shows or hides through its own model
 * flag. A tap anywhere runs the model's Command. On each binding-context change the view moves its
 * FileInfoInitializedEvent subscription to the new model, and when that event fires it asks a
 * parent RepeaterView to recompute its size.
 */
using App.Controls;
using App.Core.Controls;
using FFImageLoading.Transformations;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Pages;
using TelleTix.ViewModels.Messages;
using Xamarin.Forms;

namespace TelleTix.Views.Messages.Cells
{
	public class AttachementView : MultiContentView
	{
		/// <summary>
		/// ImageHeight also sizes the square that holds the loading spinner, so the bubble keeps
		/// roughly the preview's height while loading.
		/// </summary>
		public const int ImageHeight = 150;
		public const int ImageWidth  = 200;

		/// <summary>
		/// Uses the chat attachment background; callers needing another colour use the overload.
		/// </summary>
		public AttachementView() : this(GuiHelper.Colors.ChatAttachementBackground) {}
		public AttachementView(Color bg)
		{
			Margin                = new Thickness(0, 0, 5, 5);
			BackgroundColor       = bg;
			WidthRequest          = ImageWidth;

			var wmAudioPlayer = new WmAudioPlayer
			{
				HorizontalOptions = LayoutOptions.Start,
				WidthRequest      = ImageWidth,
				Margin            = new Thickness(0, 0, 0, 5),
			};

			wmAudioPlayer.SetBinding(IsVisibleProperty, nameof(FileAttachement.MediaVisible));
			var outer = new VerticalStack(CreateImageLayout(), wmAudioPlayer, CreateDetails())
			{
				WidthRequest = ImageWidth,
			};
			// This is the inverse of the spinner wrapper's IsLoading binding below, so only one of
			// them is visible at a time.
			outer.SetBinding(IsVisibleProperty, nameof(FileAttachement.IsLoading), converter: InstancedValueConverter<NotConverter>.Instance);

			Add(CreateActivityIndicator(ImageHeight));
			Add(outer);

			this.SetBinding(IsVisibleProperty, nameof(FileAttachement.Visible));

			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(FileAttachement.Command));
			// "." binds the parameter to the binding context itself, so Command receives the
			// FileAttachement that was tapped.
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");

			GestureRecognizers.Add(tap);
		}

		private static View CreateDetails()
		{
			var name = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				FontSize        = GuiHelper.Styling.SubdetailsFontSize,
				TextColor       = GuiHelper.Colors.ChatText,
				FontFamily      = TelleTixFonts.FontFamilyBold,
				LineBreakMode   = GuiHelper.Styling.TailTrunctionLineBreakMode,
			};
			name.SetBinding(Label.TextProperty, nameof(FileAttachement.FileName));

			var desccription = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				FontSize        = GuiHelper.Styling.SubdetailsFontSize,
				TextColor       = GuiHelper.Colors.ChatText,
				FontFamily      = GuiHelper.Styling.FontFamily,
				LineBreakMode   = GuiHelper.Styling.TailTrunctionLineBreakMode,
			};
			desccription.SetBinding(Label.TextProperty, nameof(FileAttachement.Description));
			// Visibility follows Description through NotEmptyConverter, so the label shows only
			// when that converter accepts the text.
			desccription.SetBinding(IsVisibleProperty, nameof(FileAttachement.Description),
					converter: InstancedValueConverter<NotEmptyConverter>.Instance);

			var size = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				FontSize        = GuiHelper.Styling.SubdetailsFontSize,
				TextColor       = GuiHelper.Colors.ChatText,
				FontFamily      = GuiHelper.Styling.FontFamilyLight,
				LineBreakMode   = GuiHelper.Styling.TailTrunctionLineBreakMode,
			};
			size.SetBinding(Label.TextProperty, nameof(FileAttachement.FileSize));

			const int  imageSize = 40;
			var img     = new SimpleImageButton(imageSize, imageSize)
			{
				Source = ImageHelper.Buttons.Download,
				Margin = new Thickness(0, 0, 5, 0),
			};

			img.SetBinding(IsVisibleProperty, nameof(FileAttachement.DetailsImageVisible));
			// The download icon runs DownloadCommand and is shown only while DetailsImageVisible
			// is true.
			img.SetBinding(TappableRoundBtn.CommandProperty, nameof(FileAttachement.DownloadCommand));

			var  inner = new VerticalStack(desccription, name, size){ VerticalOptions = LayoutOptions.Center};
			var  layout = new Grid()
			{
				HorizontalOptions = LayoutOptions.Fill,
				ColumnSpacing     = 0,
				RowSpacing        = 0,
			};

			// The Auto column fits the 40-unit icon, and the Star column gives the text stack the
			// rest of the width.
			layout.ColumnDefinitions.Add(new ColumnDefinition{ Width = GridLength.Auto});
			layout.ColumnDefinitions.Add(new ColumnDefinition{ Width = GridLength.Star});

			layout.RowDefinitions.Add(new RowDefinition{ Height = GridLength.Star});

			layout.Add(img, 0, 0);
			layout.Add(inner, 1, 0);
			layout.SetBinding(IsVisibleProperty, nameof(FileAttachement.DetailsVisible));

			return layout;
		}

		private static View CreateImageLayout()
		{
			// AspectFill crops the preview to 200 by 150, and the wrapper below clips any
			// overflow; a failed load is retried once after 250 ms.
			var image = new MyCachedImage
			{
				HeightRequest = ImageHeight,
				WidthRequest  = ImageWidth,
				Aspect        = Aspect.AspectFill,
				RetryCount    = 1,
				RetryDelay    = 250,
				HorizontalOptions = LayoutOptions.Start
			};
			image.SetBinding(FFImageLoading.Forms.CachedImage.CacheDurationProperty, nameof(FileAttachement.ImageCacheDuration));
			image.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, nameof(FileAttachement.Preview));
			// The success and error commands report how the preview load ended to the model.
			image.SetBinding(FFImageLoading.Forms.CachedImage.SuccessCommandProperty, nameof(FileAttachement.ImageLoadingSuccessCommand));
			image.SetBinding(FFImageLoading.Forms.CachedImage.ErrorCommandProperty, nameof(FileAttachement.ImageLoadingErrorCommand));
				
			var content = new ContentView()
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions   = LayoutOptions.Center,
				IsClippedToBounds = true,
				Content           = image
			};

			content.SetBinding(IsVisibleProperty, nameof(FileAttachement.PreviewVisible));

			return content;
		}

		private static View CreateActivityIndicator(int size)
		{
			var indicator = new ActivityIndicator
			{
				VerticalOptions = LayoutOptions.Center,
				Color           = GuiHelper.Colors.Accent,
				IsRunning       = true
			};
			// Binding IsRunning stops the animation once loading ends, as well as hiding the
			// wrapper.
			indicator.SetBinding(ActivityIndicator.IsRunningProperty, nameof(FileAttachement.IsLoading));

			var r = new ContentView()
			{
				WidthRequest  = size,
				HeightRequest = size,
				Content       = indicator
			};

			r.SetBinding(IsVisibleProperty, nameof(FileAttachement.IsLoading));

			return r;
		}

		/// <summary>
		/// Holds the model whose event this view handles, so the handler can be detached when the
		/// context changes.
		/// </summary>
		private FileAttachement _fa;

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// Unsubscribing from the previous model first stops it from holding a reference to
			// this view and from triggering resizes for a view that now shows other data.
			if (_fa != null)
			{
				_fa.FileInfoInitializedEvent -= SendForceUpdateSize;
			}

			// A context that is not a FileAttachement yields null here, so no event is subscribed.
			_fa = BindingContext as FileAttachement;

			if (_fa != null)
			{
				_fa.FileInfoInitializedEvent += SendForceUpdateSize;
			}
		}

		/// <summary>
		/// Does nothing unless the direct parent is a RepeaterView.
		/// </summary>
		private void SendForceUpdateSize()
		{
			(Parent as Controls.RepeaterView)?.ForceUpdateSize();
		}
	}
}
